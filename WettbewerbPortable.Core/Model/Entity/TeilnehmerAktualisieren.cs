/*
 * Update outcomes reported separately for ordinary participants and for Vergleichsbewerter, plus a
 * failure to create the AnmeldeDatei.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum TeilnehmerAktualisieren
    {
        TeilnehmerWurdeAktualisiert,
        VergleichsbewerterWurdeAktualisiert,
        TeilnehmerWurdeNichtGefunden,
        TeilnehmerKonnteNichtAktualisiertWerden,
        VergleichsbewerterWurdeNichtGefunden,
        VergleichsbewerterKonnteNichtAktualisiertWerden,
        AnmeldeDateiKonnteNichtErstelltWerden
    }
}
