using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Model.Repository.Interfaces
{
    /// <summary>
    /// Repository for participants of a competition, including the demo participant and the
    /// reference judge, both of which are stored as ordinary participants.
    /// </summary>
    public interface ITeilnehmerRepository
    {
        /// <summary>
        /// Participants are filtered by competition number and region number together, so the same
        /// competition number in another region yields a separate list.
        /// </summary>
        List<Teilnehmer> AlleTeilnehmerFuerWettbewerbHolen(string wettbewerbNummer, int regionNummer);
        bool IstTeilnehmerAngemeldet(Teilnehmer teilnehmer);
        /// <summary>
        /// Callers are expected to check IstDemoTeilnehmerVorhanden first; the contract itself does
        /// not say whether a second demo participant is created for the same competition.
        /// </summary>
        void DemoTeilnehmerErstellen(Wettbewerb _aktiverWettbewerb);
        bool IstDemoTeilnehmerVorhanden(Wettbewerb _aktiverWettbewerb);

        /// <summary>
        /// Überprüft ob die TeilnehmerID des übergebenen Objetes in der Teilnehmertabelle bereits vorhanden ist.
        /// </summary>
        /// <param name="teilnehmerId">TeilnehmerID</param>
        /// <returns>Vorhandene Teilnehmer mit der Id bzw. null falls noch kein Teilnehmer mit der Id vorhanden ist</returns>
        Teilnehmer IstTeilnehmerMitIdVorhanden(string teilnehmerId);

        /// <summary>
        /// The reference judge is looked up per competition, so each competition is checked on its
        /// own.
        /// </summary>
        bool IstVergleichsBewerterFuerWettbewerbVorhanden(Wettbewerb wettbewerb);
        Teilnehmer GebeDemoTeilnehmerFuerWettbewerb(Wettbewerb _aktiverWettbewerb);
        List<Teilnehmer> AlleTeilnehmerAktuellesWettbewerbes(Wettbewerb wettbewerb);
        Teilnehmer GebeVergleichbewerter(Wettbewerb _aktuellerWettbewerb);
        /// <summary>
        /// Changes the rating status of every participant of the competition in one call; the
        /// return value reports success of the whole operation.
        /// </summary>
        bool BewertungsStatusFuerAlleTeilnehmerAendern(Wettbewerb _aktiverWettbewerb, Bewertungsstatus bewertungsStatus);

        /// <summary>
        /// Liste mit allen Teilnehmer die noch Tiere bewerten müssen ermitteln
        /// Ausnahme sind Teilnehmer die mit dem eigenen Tablet bewerten und somit den Status "OFFEN" haben (noch nicht bewertet)
        /// Der Vergleichsbewerter wird ebenso aus dieser Liste entfernt
        /// </summary>
        /// <param name="wettbewerb">Wettbewerb Objekt</param>
        /// <returns>Liste mit allen Teilnehmern denen Tiere zugeordnet werden sollen</returns>
        List<Teilnehmer> AlleTeilnehmerOhneFremdVergleichsbewerterWettbewerbHolen(Wettbewerb wettbewerb);

        IList<Teilnehmer> GebeAlleElemente();
        bool Erstellen(Teilnehmer teilnehmer);
        /// <summary>
        /// Returns an int rather than a bool; the meaning of the value is left to the
        /// implementation.
        /// </summary>
        int Loeschen(Teilnehmer teilnehmer);
        bool Aktualisieren(Teilnehmer teilnehmer);
    }
}
