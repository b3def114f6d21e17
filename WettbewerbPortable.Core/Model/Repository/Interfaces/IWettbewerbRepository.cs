using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Model.Repository.Interfaces
{
    /// <summary>
    /// Repository for competitions and device registrations. At most one competition per region is
    /// meant to be active at a time, as WettbewerbAufAktivSetzen deactivates the others.
    /// </summary>
    public interface IWettbewerbRepository
    {
        /// <summary>
        /// Alle Wettbewerbe des aktuellen Wettbewerbsservers 
        /// Nicht Bundesweit! Um Wettbewerbe nach Bundesland zu trennen die View Model eigene Logik
        /// </summary>
        /// <param name="regionNummer">Bundeslandnummer</param>
        /// <returns>Liste mit allen Wettbewerben</returns>
        List<Wettbewerb> AlleWettbewerbeFuerRegion(int regionNummer);

        /// <summary>
        /// Alle Wettbewerbe die keine Freigabe haben. Beim Freigabecode Generator ist dies nötig.
        /// </summary>
        /// <param name="regionNummer">Bundeslandnummer</param>
        /// <returns>Wettbewerbe ohne Freigabecode in der Datenbank.</returns>
        List<Wettbewerb> AlleVerfuegbareWettbewerbeFuerRegion(int regionNummer);
        /// <summary>
        /// Returns the single active competition of the region; the contract does not say what is
        /// returned when none is active.
        /// </summary>
        Wettbewerb AktiverWettbewerbFuerRegion(int regionNummer);
        /// <summary>
        /// Überprüft ob die WettbewerbsId von einem Wettbewerbsobjekt bereits in der Datenbank vorhanden ist
        /// </summary>
        /// <param name="wettbewerbId">Wettbewerbs Id</param>
        /// <returns>Wettbewerb falls vorhanden, sonst NULL</returns>
        Wettbewerb GebeWettbewerbMitId(string wettbewerbId);               
        /// <summary>
        /// Überprüft ob der WettbewerbsId/Wettbewerbsnummer-Kombination des übergebenen Wettbewerbsobjekte vorhanden ist
        /// </summary>
        /// <param name="wettbewerbZumUeberpruefen">Wettbewerbsobjekt</param>
        /// <returns>Wettbewerb falls vorhanden, sonst NULL</returns>
        Wettbewerb IstWettbewerbVorhanden(Wettbewerb wettbewerbZumUeberpruefen);
        /// <summary>
        /// Überprüft ob der WettbewerbsId/Wettbewerbsnummer-Kombination des übergebenen Wettbewerbsobjekte vorhanden ist
        /// </summary>
        /// <param name="wettbewerbId">Wettbewerb Id</param>
        /// <returns>Wettbewerb falls vorhanden, sonst NULL</returns>
        Wettbewerb IstWettbewerbVorhanden(string wettbewerbId);
        /// <summary>
        /// Setzt einen Wettbewerb auf aktiv. Alle anderen Wettbewerbe werden auf inaktiv gesetzt falls sie den Status "aktiv" haben.
        /// </summary>
        /// <param name="aktiverWettbewerb">Wettbewerbobjekt</param>
        /// <returns>Erfolg der Aktion</returns>
        bool WettbewerbAufAktivSetzen(Wettbewerb aktiverWettbewerb);

        /// <summary>
        /// Setzt den Wettbewerb entweder auf "hat begonnen" oder "hat nicht begonnen"
        /// </summary>
        /// <param name="wettbewerb">Wettbewerbsobjekt</param>
        /// <param name="angefangen">true = hat begonnen | false = hat nicht begonnen</param>
        void WettbewerbAngefangen(Wettbewerb wettbewerb, bool angefangen);

        /// <summary>
        /// Überprüft ob die Wettbewerbnummer/Wettbewerbs Id-Kombination vorhanden ist
        /// </summary>
        /// <param name="anmeldung">Anmeldungsobjekt</param>
        /// <returns>true falls vorhanden false falls nicht</returns>
        bool IstAnmeldungVorhanden(Anmeldung anmeldung);

        /// <summary>
        /// Überprüft ob ein Gerät registriert ist und ändert den Zustand acl_reg. Egal ob das Gerät neu ist ober bereits vorhanden ist.
        /// Bestehende Einträge indem die Wettbewerbsnummer vorhanden ist werden aktualisiert neue Einträge werden hinzugefügt.
        /// </summary>
        /// <param name="anmeldung">Anmeldungsobjekt</param>
        /// <returns>true falls erfolreich | false falls fehler</returns>
        bool GeraetRegistrieren(Anmeldung anmeldung);

        /// <summary>
        /// Returns every stored competition regardless of region or status, unlike the region-based
        /// queries above.
        /// </summary>
        IList<Wettbewerb> GebeAlleElemente();
        bool Erstellen(Wettbewerb wettbewerb);
        /// <summary>
        /// Returns an int like the other Loeschen methods; only the Tierbewertung variant documents
        /// its result codes.
        /// </summary>
        int Loeschen(Wettbewerb wettbewerb);
        bool Aktualisieren(Wettbewerb wettbewerb);
        /// <summary>
        /// Takes only the competition id, not the object, so the caller does not need to load the
        /// competition first.
        /// </summary>
        bool WettbewerbAbschliessen(string wettbewerbId);
    }
}
