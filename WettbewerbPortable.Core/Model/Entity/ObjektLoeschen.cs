namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// Three delete outcomes, reporting "not found" separately from a failed delete.
    /// </summary>
    public enum ObjektLoeschen
    {
        WurdeGeloescht,
        KonnteNichtGeloeschtWerden,
        WurdeNichtGefunden
    }
}
