/*
 * Delete outcomes that report a failure to remove the AnmeldeDatei separately from a failure to
 * delete the participant.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum TeilnehmerLoeschen
    {
        TeilnehmerWurdeGeloescht,
        TeilnehmerKonnteNichtGeloeschtWerden,
        TeilnehmerWurdeNichtGefunden,
        TeilnehmerAnmeldeDateiKonnteNichtGeloeschtWerden
    }
}
