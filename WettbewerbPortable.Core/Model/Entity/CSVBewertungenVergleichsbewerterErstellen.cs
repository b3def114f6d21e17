/*
 * Two outcomes for building the Vergleichsbewerter CSV file: created or not created.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum CSVBewertungenVergleichsbewerterErstellen
    {
        CSVBewertungenVergleichsbewerterWurdeErstellt,
        CSVBewertungenVergleichsbewerterWurdeNichtErstellt
    }
}
