/*
 * Drives the screen for entering or editing one participant of the active competition. It fills
 * the view's fields, checks the input, and sends the record to the registration web service before
 * storing it in the local Sqlite database. The view's FragmentInitialisiert event has to come
 * first, because DefaultWerteSetzen loads the active region and competition that later steps read.
 * A submit builds the record into _teilnehmer and first asks the server whether the competition is
 * closed; only the reply to that question starts the create or update call, chosen by the edit
 * mode fixed in the constructor. Server replies arrive as WebServiceManager events, whose handlers
 * hide the progress bar, write the same _teilnehmer locally on success and then raise
 * FragmentTeilnehmerHauptansichtAnzeigen so the caller can navigate back.
 */
using System;
using System.Text.RegularExpressions;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    /// <summary>
    /// Presenter welcher die Eingaben von einem Teilnehmer entgegennimmt und diese an den Server sendet 
    /// Zusätzlich wird dann der derzeitige Fragmentzustand gewechselt, so daß dem Benutzer angezeigt wird, daß die eingabe
    /// an den Erfassungsserver gesendet wurde.
    /// </summary>
    public class PresenterTeilnehmerErfassen : PresenterBase
    {
        /// <summary>
        /// Aktuell ausgewählte Region ermitteln
        /// </summary>
        private Region _aktiveRegion;
        /// <summary>
        /// Der derzeit aktive Wettbewerb
        /// </summary>
        private Wettbewerb _aktiveWettbewerb;
        /// <summary>
        /// Erstellen oder Aktualisieren
        /// </summary>
        private readonly BearbeitungsModus _bearbeitungsModus;
        /// <summary>
        ///     Fragment zur Erfassung eines Teilnehmers
        /// </summary>
        private readonly IViewTeilnehmerErfassen _fragmentTeilnehmerErfassen;
        /// <summary>
        ///     Das Repository welches von diesem Presenter für Regionen verwendet wird.
        /// </summary>
        private readonly IRegionRepository _regionRepository;
        /// <summary>
        /// Zu erfassender Teilnehmer
        /// </summary>
        private Teilnehmer _teilnehmer;
        /// <summary>
        ///     Repository für Teilnehmer
        /// </summary>
        private readonly ITeilnehmerRepository _teilnehmerRepository;
        /// <summary>
        ///     Zentrales Repository für den Zugriff auf den Webservice der Wettbewerbsanmeldung
        /// </summary>
        private readonly WebServiceManager _webServiceManager;
        /// <summary>
        ///     Das Repository welches von diesem Presenter für Wettbewerbe verwendet wird.
        /// </summary>
        private readonly IWettbewerbRepository _wettbewerbRepository;

        /// <summary>
        /// Gibt an, ob die Namens- und Vornamenseingaben auf Umlaute geprüft werden.
        /// Wird aktiviert, sobald die Default Werte im Fragment gesetzt wurden.
        /// </summary>
        private bool _feldervalidierungAn;

        /// <summary>
        /// .CTOR legt die Benutzeranzeige fest und registriert die Events, welche die Anzeige auslöst.
        /// </summary>
        /// <param name="view">Benutzeranzeige für den Presenter.</param>
        /// <param name="neueTeilnehmer">true, wenn ein neuer Teilnehmer erstellt wird, sonst wird ein bestehender aktualisiert.</param>
        public PresenterTeilnehmerErfassen(IViewTeilnehmerErfassen view, bool neueTeilnehmer) : base(
            "PresenterTeilnehmerErfassen")
        {
            // Each presenter builds its own repositories and its own private WebServiceManager, so
            // the manager's events reach the handlers this presenter registers in
            // WebServiceMethodenRegistrieren.
            _regionRepository = new RegionRepositorySqlite();
            _wettbewerbRepository = new WettbewerbeRepositorySqlite();
            _teilnehmerRepository = new TeilnehmerRepositorySqlite();
            _webServiceManager = new WebServiceManager();

            _fragmentTeilnehmerErfassen = view;

            // The mode is fixed for the lifetime of the presenter: true gives Neu, false gives
            // Aktualisieren. It decides whether a fresh Guid is made on submit and which server
            // call TeilnehmerSpeichernOderAktualisieren starts.
            _bearbeitungsModus = neueTeilnehmer ? BearbeitungsModus.Neu : BearbeitungsModus.Aktualisieren;
            
            // The view drives the whole flow through these events. FragmentInitialisiert must fire
            // before the submit, team info or password events, because their handlers read members
            // of _aktiveWettbewerb, which stays null until DefaultWerteSetzen has run.
            _fragmentTeilnehmerErfassen.AnmeldenTeilnehmerAngefordert += TeilnehmerAnmelden;
            _fragmentTeilnehmerErfassen.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentTeilnehmerErfassen.MannschaftKurzValidierenAnfordern += MannschaftKurzValidieren;
            _fragmentTeilnehmerErfassen.NamenWurdeGeaendert += NamenseingabeUeberpruefen;
            _fragmentTeilnehmerErfassen.VornameWurdeGeaendert += VornamenseingabeUeberpruefen;
            _fragmentTeilnehmerErfassen.MannschaftsInfoAngefordert += MannschaftsInfoAnzeigen;
            // The lambda reads _aktiveWettbewerb when the view raises the event, not now, so it
            // passes the competition loaded later in DefaultWerteSetzen; with no subscriber the ?.
            // call does nothing.
            _fragmentTeilnehmerErfassen.ZurueckZurTeilnehmerHauptansicht +=
                () => { FragmentTeilnehmerHauptansichtAnzeigen?.Invoke(_aktiveWettbewerb); };
            _fragmentTeilnehmerErfassen.VergleichswettbewerberAnmeldungAngefordert -= VergleichswettbewerberAnmelden;
            _fragmentTeilnehmerErfassen.VergleichswettbewerberAnmeldungAngefordert += VergleichswettbewerberAnmelden;

            // Subscribes to the server result events; it needs _webServiceManager to be set, so it
            // has to stay after the assignment above.
            WebServiceMethodenRegistrieren();
        }

        /// <summary>
        /// Prüft die Vornamenseingabe auf Umlaute
        /// </summary>
        /// <param name="vorname">Vorname welcher eingegeben wurde</param>
        private void VornamenseingabeUeberpruefen(string vorname)
        {
            if (_feldervalidierungAn)
            {
                // An empty entry is skipped without running the pattern.
                if (vorname.Length > 0)
                {
                    // Any one of the seven listed characters is enough; for example "Jürgen"
                    // matches on ü and is written back as "Juergen" after the message.
                    var matches = Regex.Match(vorname, "ä|ö|ü|ß|Ä|Ö|Ü");
                    if (matches.Success)
                    {
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Info",
                            "Bei der Vornamenseingabe sind sind keine Umlaute erlaubt, da diese Infos als Verzeichnis- bzw. Dateinamen Verwendung finden.");
                        // Writing the field back may raise VornameWurdeGeaendert again. The cleaned
                        // text has no umlauts left, so the second pass finds no match and stops.
                        _fragmentTeilnehmerErfassen.Vorname = EingabeVonSonderzeichenBereinigen(vorname);
                    }
                }
            }
        }

        /// <summary>
        /// Prüft die Namenseingabe auf Umlaute
        /// </summary>
        /// <param name="name">Name welcher eingegeben wurde</param>
        private void NamenseingabeUeberpruefen(string name)
        {
            if (_feldervalidierungAn)
            {
                if (name.Length > 0)
                {
                    // Same rule as for the first name: "Weiß" matches on ß and is written back as
                    // "Weiss".
                    var matches = Regex.Match(name, "ä|ö|ü|ß|Ä|Ö|Ü"); 
                    if (matches.Success)
                    {
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Info",
                            "Bei der Namenseingabe sind keine Umlaute erlaubt, da diese Infos als Verzeichnis- bzw. Dateinamen Verwendung finden.");
                        _fragmentTeilnehmerErfassen.Name = EingabeVonSonderzeichenBereinigen(name);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces each umlaut with its two-letter form and ß with ss, one character per Replace
        /// call. Text without these characters comes back unchanged, and the result holds none of
        /// the seven characters the checks search for, so checking it again finds nothing.
        /// </summary>
        private string EingabeVonSonderzeichenBereinigen(string originalText)
        {
            return originalText.Replace("ä", "ae")
                .Replace("ö", "oe")
                .Replace("ü", "ue")
                .Replace("Ä", "Ae")
                .Replace("Ö", "Oe")
                .Replace("Ü", "Ue")
                .Replace("ß", "ss");
        }



        /// <summary>
        ///     Wird ausgelöst, wenn ein Navigieren zur Teilnehmeransicht erwünscht ist
        /// </summary>
        public event Action<Wettbewerb> FragmentTeilnehmerHauptansichtAnzeigen;

        /// <summary>
        ///     Information Holen
        /// </summary>
        private void MannschaftsInfoAnzeigen()
        {
            // The text depends only on whether the active competition has team scoring, so
            // DefaultWerteSetzen must have set _aktiveWettbewerb first.
            var infoText = _aktiveWettbewerb.Manschaftsbewertung
                ? "Die Teamwertung funktioniert nur, wenn 3 Personen in diesem Feld das gleiche Kürzel eintragen. Es sind bis zu 8 Großbuchstaben und/oder Ziffern erlaubt. Einzelpersonen können hier die Abkürzung ihres Verbandes oder JZ Clubs eintragen. Diese Info erscheint dann auf der Ergebnisliste."
                : "Sie können hier die Abkürzung ihres Verbandes oder JZ Clubs eintragen. Diese Info erscheint dann auf der Ergebnisliste.";
            _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Info", infoText);
        }

        /// <summary>
        /// Teilnehmer welcher zu bearbeiten ist.
        /// </summary>
        public Teilnehmer Teilnehmer { get; set; }

        /// <summary>
        ///     Default Werte im Fragment setzen
        /// </summary>
        private void DefaultWerteSetzen()
        {
            // Reads the active region from the local store and then the active competition for
            // that region's number. Both are kept in fields and used by later steps, including the
            // record built on submit, which takes the competition's Id and region number.
            _aktiveRegion = _regionRepository.AktiveRegionHolen();
            _aktiveWettbewerb = _wettbewerbRepository.AktiverWettbewerbFuerRegion(_aktiveRegion.Nummer);
            _fragmentTeilnehmerErfassen.Wettbewerbsname = _aktiveWettbewerb.Name;
            // Shown as two-digit day, two-digit month and four-digit year separated by dots.
            _fragmentTeilnehmerErfassen.Wettbewerbsdatum = _aktiveWettbewerb.Datum.ToString("dd.MM.yyyy");
            // The long team field is only switched on here, never off, so a competition without
            // team scoring leaves the view as it is.
            if (_aktiveWettbewerb.Manschaftsbewertung)
            {
                _fragmentTeilnehmerErfassen.MannschaftLangAnzeigen(true);
            }

            // Stored values are copied only in update mode and only if the Teilnehmer property was
            // set before the view initialised; otherwise the only field set is the type, which is
            // set to Wettbewerber.
            if (_bearbeitungsModus == BearbeitungsModus.Aktualisieren && Teilnehmer != null)
            {
                _fragmentTeilnehmerErfassen.Name = Teilnehmer.Nachname;
                _fragmentTeilnehmerErfassen.Vorname = Teilnehmer.Vorname;
                _fragmentTeilnehmerErfassen.Ort = Teilnehmer.Ort;
                _fragmentTeilnehmerErfassen.Strasse = Teilnehmer.Strasse;
                _fragmentTeilnehmerErfassen.Postleitzahl = Teilnehmer.PostLeitzahl;
                _fragmentTeilnehmerErfassen.MannschaftLang = Teilnehmer.MannschaftLang;
                _fragmentTeilnehmerErfassen.MannschaftKurz = Teilnehmer.MannschaftKurz;
                _fragmentTeilnehmerErfassen.Geburtsdatum = Teilnehmer.Geburtsdatum;
                // The stored int is turned back into the enum; an unknown value falls back to
                // Wettbewerber.
                _fragmentTeilnehmerErfassen.TeilnehmerArt = TeilnehmerArtFinden(Teilnehmer.TeilnehmerArt);
                _fragmentTeilnehmerErfassen.BearbeitungAnsichtSetzen();
            }
            else
            {
                _fragmentTeilnehmerErfassen.TeilnehmerArt = TeilnehmerArt.Wettbewerber;
            }
            
            // Set last, so the Name and Vorname values written above from a stored participant do
            // not trigger the umlaut message or get rewritten.
            _feldervalidierungAn = true;
        }

      
        /// <summary>
        /// MannschaftKurz auf max. 8-Zeichen  begrenzen
        /// </summary>
        private void MannschaftKurzValidieren()
        {
            // Text longer than 8 characters is cut to its first 8 after the warning; for example
            // "ABCDEFGHIJ" becomes "ABCDEFGH".
            if (_fragmentTeilnehmerErfassen.MannschaftKurz.Length > 8)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Mannschaftskürzel darf maximal 8-Stellen haben!");
                _fragmentTeilnehmerErfassen.MannschaftKurz = _fragmentTeilnehmerErfassen.MannschaftKurz.Substring(0,8);
            }
        }

        /// <summary>
        /// Updatet die Teilnehmerdaten auf dem Server.
        /// Dabei wird noch aufgrund der Art des Teilnehmers unterschiediche Methoden zum aktualisieren bereit gestellt.
        /// </summary>
        private void TeilnehmerAktualisieren(Teilnehmer teilnehmer)
        {
            // Only Vergleichsbewerter and Wettbewerber are sent. For any other type, such as Demo,
            // no call is made and no server reply arrives, so the progress bar shown before is
            // hidden here.
            if (teilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter)
            {
                // No result comes back from these calls; the outcome arrives later through the
                // WebServiceManager events subscribed in WebServiceMethodenRegistrieren.
                _webServiceManager.VergleichsbewerterAktualisieren(teilnehmer, _aktiveWettbewerb);
            }
            else if (teilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
            {
                _webServiceManager.TeilnehmerAktualisieren(teilnehmer, _aktiveWettbewerb);
            }
            else
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
            }
        }

        /// <summary>
        ///     Übernimmt die Eingaben in einen Teilnehmer und fragt beim Webservice an,
        ///     ob der Wettbewerb bereits abgeschlossen ist. Erst danach wird der
        ///     Teilnehmer gespeichert bzw. aktualisiert.
        /// </summary>
        private void TeilnehmerAnmelden()
        {
            // Stops at the first empty or invalid field, so nothing is built or sent until every
            // check passes.
            if (TeilnehmerFelderValidieren())
            {
                // The record is built from the view's current values plus the active competition's
                // Id and region number. In Neu mode it gets a new Guid string; in update mode it
                // keeps the Id of the Teilnehmer property, or null if that was never set.
                var t = new Teilnehmer
                {
                    Id = _bearbeitungsModus == BearbeitungsModus.Neu ? Guid.NewGuid().ToString() : Teilnehmer?.Id,
                    Nachname = _fragmentTeilnehmerErfassen.Name,
                    Vorname = _fragmentTeilnehmerErfassen.Vorname,
                    Geburtsdatum = _fragmentTeilnehmerErfassen.Geburtsdatum,
                    Strasse = _fragmentTeilnehmerErfassen.Strasse,
                    PostLeitzahl = _fragmentTeilnehmerErfassen.Postleitzahl,
                    Ort = _fragmentTeilnehmerErfassen.Ort,
                    MannschaftKurz = _fragmentTeilnehmerErfassen.MannschaftKurz,
                    MannschaftLang = _fragmentTeilnehmerErfassen.MannschaftLang,
                    TeilnehmerArt = (int)_fragmentTeilnehmerErfassen.TeilnehmerArt,
                    WettbewerbId = _aktiveWettbewerb.Id,
                    RegionNummer = _aktiveWettbewerb.RegionNummer
                };

                // Kept in a field because the server reply arrives later through events, and the
                // handlers that save locally or re-send it as a new entry all work on this same
                // object.
                _teilnehmer = t;

                // Only asks whether the competition is closed; the actual save starts in the
                // IstWettbewerbAbgeschlossen handler once the answer is false.
                _webServiceManager.IstWettbewerbAbgeschlossenAnfordern(_aktiveWettbewerb);
            }
        }

        /// <summary>
        /// Ermittelt die Art des Teilnehmers mit seinem Int Enumwert
        /// </summary>
        /// <param name="teilnehmerArt"> Der Int Wert der Enum</param>
        /// <returns>gibt die korrekte Art des Teilnehmers zurück.</returns>
        private TeilnehmerArt TeilnehmerArtFinden(int teilnehmerArt)
        {
            // Maps the stored int back to the enum by comparing it with each member's value; any
            // value that matches none of the three members yields Wettbewerber.
            switch (teilnehmerArt)
            {
                case (int)TeilnehmerArt.Wettbewerber:
                    return TeilnehmerArt.Wettbewerber;
                case (int)TeilnehmerArt.Vergleichsbewerter:
                    return TeilnehmerArt.Vergleichsbewerter;
                case (int) TeilnehmerArt.Demo:
                    return TeilnehmerArt.Demo;
                default:
                    return TeilnehmerArt.Wettbewerber;
            }
        }

        /// <summary>
        /// Aufruf der entsprechenden Methode für den Webservice, da je nach Art des Teilnehmers dieser unterschiedlich behandelt werden muß
        /// </summary>
        /// <param name="teilnehmer">Zu erstellender Teilnehmer</param>
        private void TeilnehmerErstellen(Teilnehmer teilnehmer)
        {
            // Only Vergleichsbewerter and Wettbewerber start a server call; for any other type
            // this method does nothing.
            if (teilnehmer.TeilnehmerArt == (int) TeilnehmerArt.Vergleichsbewerter)
            {
                _webServiceManager.VergleichsbewerterErstellen(teilnehmer, _aktiveWettbewerb);
            }
            else if (teilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
            {
                _webServiceManager.TeilnehmerErstellen(teilnehmer, _aktiveWettbewerb);
            }
        }

        /// <summary>
        /// Validierung der Eingabe
        /// </summary>
        /// <returns>true, wenn alle Pflichtfelder gültig ausgefüllt sind.</returns>
        private bool TeilnehmerFelderValidieren()
        {
            // Checks run in a fixed order, Name, Vorname, Geburtsdatum, Strasse, Postleitzahl,
            // Ort. The first failure shows one warning, focuses that field, opens the keyboard and
            // returns false.
            if (_fragmentTeilnehmerErfassen.Name.Length <= 0)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Bitte Namen eingeben!");
                _fragmentTeilnehmerErfassen.FocusAufNameSetzen();
                _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextOeffnen();
                return false;
            }
            if (_fragmentTeilnehmerErfassen.Vorname.Length <= 0)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Bitte Vornamen eingeben!");
                _fragmentTeilnehmerErfassen.FocusAufVornameSetzen();
                _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextOeffnen();
                return false;
            }
            // Only the date part is compared with today's date, so a birth date equal to the
            // current day counts as not entered and any other day passes. This case moves no focus
            // and opens no keyboard.
            if (_fragmentTeilnehmerErfassen.Geburtsdatum.Date.CompareTo(DateTime.Now.Date) == 0)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Bitte ein gültiges Geburtsdatum eingeben!");
                return false;
            }
            if (_fragmentTeilnehmerErfassen.Strasse.Length <= 0)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Bitte Strasse und Hausnummer eingeben!");
                _fragmentTeilnehmerErfassen.FocusAufStrasseSetzen();
                _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextOeffnen();
                return false;
            }
            if (_fragmentTeilnehmerErfassen.Postleitzahl.Length <= 0)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Bitte Postleitzahl eingeben!");
                _fragmentTeilnehmerErfassen.FocusAufPLZSetzen();
                _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextOeffnen();
                return false;
            }
            if (_fragmentTeilnehmerErfassen.Ort.Length <= 0)
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Bitte Ort eingeben!");
                _fragmentTeilnehmerErfassen.FocusAufOrtSetzen();
                _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextOeffnen();
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// Teilnehmer wurde auf dem Server aktualisiert
        /// Auch in der Lokalen Datenbank muß dementsprechend das Update ausgeführt werden.
        /// </summary>
        private void TeilnehmerInDerLokalenDatenbankAktualisieren()
        {
            // Runs only after the server confirmed the update and uses the same _teilnehmer that
            // was sent. If the local write reports failure, the user stays on this screen with the
            // message.
            if (!_teilnehmerRepository.Aktualisieren(_teilnehmer))
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                    "Die Anmeldung auf Ihrem Gerät ist nicht vollständig. Bitte setzen Sie sich mit der Organisationsleitung in Verbindung, um Ihre Anmeldung zurückzusetzen");
                return;
            }
            // On success the keyboard is closed before the navigation event, which passes the
            // active competition to the handler of FragmentTeilnehmerHauptansichtAnzeigen.
            _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextSchliessen();
            FragmentTeilnehmerHauptansichtAnzeigen?.Invoke(_aktiveWettbewerb);
        }

        /// <summary>
        /// Teilnehmer wurde auf dem Server erstellt.
        /// Auch in der Lokalen Datenbank muß das Speichern des Teilnehmers ausgeführt werden.
        /// </summary>
        private void TeilnehmerInDerLokalenDatenbankErstellen()
        {
            // Called only from the two creation result handlers when the server reports success; a
            // failed local insert leaves the user on this screen with the message.
            if (!_teilnehmerRepository.Erstellen(_teilnehmer))
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                    "Die Anmeldung auf Ihrem Gerät ist nicht vollständig. Bitte setzen Sie sich mit der Organisationsleitung in Verbindung, um Ihre Anmeldung zurückzusetzen");
                return;
            }
            _fragmentTeilnehmerErfassen.TastaturFuerFokusiertesEditTextSchliessen();
            FragmentTeilnehmerHauptansichtAnzeigen?.Invoke(_aktiveWettbewerb);
        }

        private void TeilnehmerSpeichernOderAktualisieren(Teilnehmer teilnehmer)
        {
            // The progress bar is shown before the server call and is hidden again by the first
            // line of each result or error handler registered in WebServiceMethodenRegistrieren.
            if (_bearbeitungsModus == BearbeitungsModus.Neu)
            {
                _fragmentTeilnehmerErfassen.ProgressBarAnzeigen("Teilnehmer wird gespeichert...");
                TeilnehmerErstellen(teilnehmer);
            }
            else if (_bearbeitungsModus == BearbeitungsModus.Aktualisieren)
            {
                _fragmentTeilnehmerErfassen.ProgressBarAnzeigen("Teilnehmer wird aktualsiert...");
                TeilnehmerAktualisieren(teilnehmer);
            }
        }

        /// <summary>
        /// Prüft ob das eingegebene Password mit dem konfigurierten Password übereinstimmt, wenn ja dann wird der Status des Teilnehmers 
        /// auf Vergleichsbewerter gesetzt, damit dieser dann Auswählbar ist.
        /// </summary>
        /// <param name="password">Eingegebenes Password</param>
        private void VergleichswettbewerberAnmelden(string password)
        {
            // Uses ordinary string equality, so case and every character must match exactly.
            if (_aktiveWettbewerb.VergleichswettbewerberPsw == password)
            {
                // Only the view's type selection changes here; the type is read from the view and
                // stored when the form is submitted.
                _fragmentTeilnehmerErfassen.TeilnehmerArt = TeilnehmerArt.Vergleichsbewerter;
            }
            else
            {
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Warnung", "Password ist ungültig");
            }
        }

        /// <summary>
        /// Registriert alle Methoden, welchen auf den entsprechenden Webserver Event Argumenten hören.
        /// </summary>
        private void WebServiceMethodenRegistrieren()
        {
            // Each server operation has a result event with an int code and an error event with a
            // message. Every handler first hides the progress bar, so a code that no switch case
            // matches only hides it and shows nothing.
            _webServiceManager.TeilnehmerWurdeAktualisiert += result =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                switch (result)
                {
                    // Success writes the same _teilnehmer into the local database and then
                    // navigates back.
                    case (int)Model.Entity.TeilnehmerAktualisieren.TeilnehmerWurdeAktualisiert: 
                        TeilnehmerInDerLokalenDatenbankAktualisieren();
                        break;
                    case (int)Model.Entity.TeilnehmerAktualisieren.TeilnehmerWurdeNichtGefunden:
                        // When the entry is gone on the server, the user may register the same
                        // data as a new entry. The reply comes back through
                        // TeilnehmerWurdeErstellt, and its TeilnehmerWurdeErstellt case inserts
                        // locally. That insert reuses the old Id, which may already exist locally.
                        _fragmentTeilnehmerErfassen.DialogMitEingabefeldOkAbbruchAnzeigen("Aktualisieren",
                            "Aktualisierung aktueller Anmeldung ist fehlgeschlagen, da diese nicht mehr im System vorhanden ist. Mit diesen Daten eine neue Anmeldung erfassen?",
                            (b) =>
                            {
                                _webServiceManager.TeilnehmerErstellen(_teilnehmer, _aktiveWettbewerb);
                            },
                            () =>
                            {
                                // Cancel sends the user back to the main view without any further
                                // server call.
                                FragmentTeilnehmerHauptansichtAnzeigen?.Invoke(_aktiveWettbewerb);
                            }
                            );

                        break;
                    // A server-side failure keeps the user on this screen with the message, and
                    // nothing is written locally.
                    case (int)Model.Entity.TeilnehmerAktualisieren.TeilnehmerKonnteNichtAktualisiertWerden:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht aktualisiert werden. Bitte melden Sie sich bei der Organisationsleitung.");
                        break;
                }
            };

            // Connection errors show a general message to the user, while the detail from the web
            // service goes only to the debug log.
            _webServiceManager.FehlerBeiTeilnehmerAktualisieren += fehlerMeldung =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler", "Verbindung zum Server ist fehlgeschlagen.");
                _logger.LogDebug("Teilnehmer konnte nicht aktualisiert werden ex:" + fehlerMeldung);
            };

            // Handles the reply to a Wettbewerber creation, both after a normal submit and after
            // the re-register choice following a failed update.
            _webServiceManager.TeilnehmerWurdeErstellt += result =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                switch (result)
                {
                    // Only this code saves locally; each of the other three codes shows a message
                    // and logs its name, leaving the local database unchanged.
                    case (int)Model.Entity.TeilnehmerErstellen.TeilnehmerWurdeErstellt:
                        _logger.LogDebug("TeilnehmerWurdeErstellt");
                        TeilnehmerInDerLokalenDatenbankErstellen();
                        break;
                    case (int)Model.Entity.TeilnehmerErstellen.TeilnehmerExisitiertBereits:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden, da eine Anmeldung mit aktuellen Anmeldedaten bereits exisitiert. Bitte melden Sie sich bei der Organisationsleitung.");
                        _logger.LogDebug("TeilnehmerExisitiertBereits");
                        break;
                    case (int)Model.Entity.TeilnehmerErstellen.AnmeldeDateiKonnteNichtErstelltWerden:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden. Bitte melden Sie sich bei der Organisationsleitung.");
                        _logger.LogDebug("AnmeldeDateiKonnteNichtErstelltWerden");
                        break;
                    case (int)Model.Entity.TeilnehmerErstellen.TeilnehmerKonnteNichtGespeichertWerden:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden. Bitte melden Sie sich bei der Organisationsleitung.");
                        _logger.LogDebug("TeilnehmerKonnteNichtGespeichertWerden");
                        break;
                }
            };

            _webServiceManager.FehlerBeiTeilnehmerErstellen += fehlerMeldung =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler", "Verbindung zum Server ist fehlgeschlagen.");
                _logger.LogDebug("Teilnehmer konnte nicht erstellt werden ex:" + fehlerMeldung);
            };

            // Vergleichsbewerter creation has its own success code,
            // VergleichsbewerteWurdeErstellt, and its own storage failure code,
            // VergleichbewerterKonnteNichtGespeichertWerden; the other two codes match the
            // Wettbewerber handler.
            _webServiceManager.VergleichsbewerterWurdeErstellt += result =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();

                switch (result)
                {
                    case (int)Model.Entity.TeilnehmerErstellen.VergleichsbewerteWurdeErstellt:
                        _logger.LogDebug("TeilnehmerWurdeErstellt");
                        TeilnehmerInDerLokalenDatenbankErstellen();
                        break;
                    case (int)Model.Entity.TeilnehmerErstellen.TeilnehmerExisitiertBereits:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden, da eine Anmeldung mit aktuellen Anmeldedaten bereits exisitiert. Bitte melden Sie sich bei der Organisationsleitung.");
                        _logger.LogDebug("TeilnehmerExisitiertBereits");
                        break;
                    case (int)Model.Entity.TeilnehmerErstellen.AnmeldeDateiKonnteNichtErstelltWerden:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden. Bitte melden Sie sich bei der Organisationsleitung.");
                        _logger.LogDebug("AnmeldeDateiKonnteNichtErstelltWerden");
                        break;
                    case (int)Model.Entity.TeilnehmerErstellen.VergleichbewerterKonnteNichtGespeichertWerden:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden. Bitte melden Sie sich bei der Organisationsleitung.");
                        _logger.LogDebug("VergleichbewerterKonnteNichtGespeichertWerden");
                        break;
                }
            };

            _webServiceManager.FehlerBeiVergleichbewerterErstellen += fehlerMeldung =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler", "Verbindung zum Server ist fehlgeschlagen.");
                _logger.LogDebug("FehlerBeiVergleichbewerterErstellen:Teilnehmer konnte nicht erstellt werden ex:" + fehlerMeldung);
            };

            // Mirrors the Wettbewerber update handler. When the entry is missing and the user
            // confirms, the same _teilnehmer is sent again through VergleichsbewerterErstellen.
            _webServiceManager.VergleichsbewerterWurdeAktualisiert += result =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                switch (result)
                {
                    case (int)Model.Entity.TeilnehmerAktualisieren.VergleichsbewerterWurdeAktualisiert:
                        TeilnehmerInDerLokalenDatenbankAktualisieren();
                        break;
                    case (int)Model.Entity.TeilnehmerAktualisieren.VergleichsbewerterWurdeNichtGefunden:
                        _fragmentTeilnehmerErfassen.DialogMitEingabefeldOkAbbruchAnzeigen("Aktualisieren",
                            "Aktualisierung aktueller Anmeldung ist fehlgeschlagen, da diese nicht mehr im System vorhanden ist. Mit diesen Daten eine neue Anmeldung erfassen?",
                            (b) =>
                            {
                                _webServiceManager.VergleichsbewerterErstellen(_teilnehmer, _aktiveWettbewerb);
                            },
                            () =>
                            {
                                FragmentTeilnehmerHauptansichtAnzeigen?.Invoke(_aktiveWettbewerb);
                            }
                            );
                        break;
                    case (int)Model.Entity.TeilnehmerAktualisieren.VergleichsbewerterKonnteNichtAktualisiertWerden:
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht aktualisiert werden. Bitte melden Sie sich bei der Organisationsleitung.");
                        break;
                }
            };

            _webServiceManager.FehlerBeiVergleichbewerterAktualisieren += fehlerMeldung =>
            {
                _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler", "Verbindung zum Server ist fehlgeschlagen.");
                _logger.LogDebug("FehlerBeiVergleichbewerterErstellen:Teilnehmer konnte nicht erstellt werden ex:" + fehlerMeldung);
            };

            // Gate for every submit: false continues with create or update according to
            // _bearbeitungsModus. Any other answer shows the closed message, and nothing is sent
            // or stored.
            _webServiceManager.IstWettbewerbAbgeschlossen += istAbgeschlossen =>
                {
                    _fragmentTeilnehmerErfassen.ProgressBarVerstecken();

                    if (istAbgeschlossen == false)
                    {
                        TeilnehmerSpeichernOderAktualisieren(_teilnehmer);
                    }
                    else
                    {
                        _logger.LogDebug("Wettbewerb bereits abgeschlossen");
                        _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler",
                            "Ihre Anmeldung konnte nicht entgegen genommen werden, da der Wettbewerb bereits abgeschlossen ist.");
                    }
                };

            // If the closed check itself fails, no save is attempted and _teilnehmer stays as
            // built, so the user has to submit again.
            _webServiceManager.FehlerBeiIstWettbewerbAbgeschlossenCompleted += fehlerMeldung =>
                {
                    _fragmentTeilnehmerErfassen.ProgressBarVerstecken();
                    _fragmentTeilnehmerErfassen.NachrichtAnzeigen("Fehler", "Verbindung zum Server ist fehlgeschlagen.");
                    _logger.LogDebug("FehlerBeiIstWettbewerbAbgeschlossenCompleted Teilnehmer konnte nicht erstellt werden ex:" + fehlerMeldung);
                };
        }
    }
}
