using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Model.Repository.Interfaces
{
    public interface ITierbewertungRepository
    {
        
        /// <summary>
        /// Only the ratings of the given demo participant in the given competition are meant to be
        /// reset; ratings of real participants are not part of this call.
        /// </summary>
        bool DemoBewertungenZuruecksetzen(Wettbewerb _aktiverWettbewerb, Teilnehmer demoTeilnehmer);
        /// <summary>
        /// Ratings are scoped by both participant and competition, so the same participant can hold
        /// separate ratings in different competitions.
        /// </summary>
        List<Tierbewertung> GebeAlleTierbewertungenFuerTeilnehmer(Teilnehmer teilnehmer, Wettbewerb wettbewerb);

        /// <summary>
        /// Fügt eine Liste Tierbewertungen komplett in die Datenbank.
        /// Alle Eigenschaften des Tierbewertenobjektes müssen gesetzt sein.
        /// </summary>
        /// <param name="tierListe">Bewertungsliste</param>
        /// <returns>Erfolg der Aktion</returns>
        bool TierbewertungenVollstaendigSpeichern(List<Tierbewertung> tierListe);

        /// <summary>
        /// Aktualisiert eine vorhandene Tierbewertung inkl. Vererbung.
        /// Alle Eigenschaften des Tierbewertenobjektes müssen gesetzt sein.
        /// </summary>
        /// <param name="tierbewertung">Bewertungsliste</param>
        /// <returns>Erfolg der Aktion</returns>
        bool ExistierendeTierbewertungVollstaendigAktualisieren(Tierbewertung tierbewertung);

        /// <summary>
        /// Fügt die Bewertung in die Datenbank.
        /// Alle Eigenschaften des Tierbewertenobjektes müssen gesetzt sein.
        /// </summary>
        /// <param name="tierbewertung">Bewertungsliste</param>
        /// <returns>Erfolg der Aktion</returns>
        bool TierbewertungVollstaendigSpeichern(Tierbewertung tierbewertung);

        /// <summary>
        /// Fügt eine Tierbewertung OHNE Bewertungseigenschaften. Zum Beispiel für die Aktion "Nicht am Start".
        /// Die Eigenschaft "Fehlpositionen" ist nicht gesetzt. An Ihrer Stelle werden "Null" Fehlpositionen eingetragen.
        /// </summary>
        /// <param name="tierbewertung">Bewertungsobjekt.</param>
        /// <returns>Erfolg der Aktion</returns>
        bool TierbewertungOhneBewertungseigenschaftenSpeichern(Tierbewertung tierbewertung);

        /// <summary>
        /// Aktualisiert die übegebene Tierbewertungsliste inkl. Vererbung.
        /// </summary>
        /// <param name="ausgewerteBewertungen">Liste mit Tierbewertungen</param>
        /// <returns>Erfolg der Aktion</returns>
        bool ExistierendeTierbewertungenVollstaendigAktualisieren(List<Tierbewertung> ausgewerteBewertungen);

        /// <summary>
        /// Aktualisiert die übergebene Tierbewertungsliste oder Fügt eine neue hinzu.
        /// </summary>
        /// <param name="ausgewerteBewertungen">Liste der zu speichernden Bewertungen.</param>
        /// <returns>Erfolg der Aktion</returns>
        bool TierbewertungenMitBewertungseigenschaftenErstellenOderAktualisieren(List<Tierbewertung> ausgewerteBewertungen);

        /// <summary>
        /// Löscht die ausgewählten Tierbewertungen aus der Datenbank
        /// </summary>
        /// <param name="tierbewertung">Tiebewertung</param>
        /// <returns>0 Alles ok | 1 Hauptbewertung fehlgeschlagen | 2 Vererbung fehlgeschlagen</returns>
        int Loeschen(Tierbewertung tierbewertung);

        /// <summary>
        /// Lookup by rating id only, without a competition, so the id has to be unique across all
        /// competitions.
        /// </summary>
        Tierbewertung GebeTierbewertungMitId(string tierbewertungId);
    }
}
