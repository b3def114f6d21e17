/*
 * Creation outcomes that report a missing Wettbewerb directory separately from other failures.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum WettbewerbErstellen
    {
        WettbewerbWurdeErstellt,
        WettbewerbKonnteNichtErstelltWerden,
        WettbewerbsVerzeichnisWurdeNichtGefunden
    }
}
