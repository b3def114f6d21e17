/*
 * Three update outcomes, reporting "not found" separately from a failed update.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum ObjektAktualisieren
    {
        WurdeAktualisiert,
        KonnteNichtAktualisiertWerden,
        WurdeNichtGefunden
    }
}
