/*
 * Eight creation outcomes: success for a Teilnehmer or a Vergleichsbewerter, a duplicate of
 * either, a closed Wettbewerb, and three failures.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum TeilnehmerErstellen
    {
        TeilnehmerWurdeErstellt,
        TeilnehmerExisitiertBereits,
        AnmeldeDateiKonnteNichtErstelltWerden,
        VergleichsbewerterIstBereitsVorhanden,
        WettbewerbBereitsAbgeschlossen,
        VergleichbewerterKonnteNichtGespeichertWerden,
        TeilnehmerKonnteNichtGespeichertWerden,
        VergleichsbewerteWurdeErstellt
    }
}
