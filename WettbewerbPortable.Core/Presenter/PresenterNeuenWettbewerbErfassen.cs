/*
 * Drives the form for creating, editing or viewing a competition. The constructor subscribes to
 * the view's events and to the WebServiceManager's result events, and all later work runs in
 * response to those events. When the view reports that it is initialised, DefaultWerteSetzen fills
 * the form according to the BearbeitungsModus and then switches on the umlaut check for name and
 * location edits. A save request is validated field by field, built into a Wettbewerb with its
 * young and old animal groups, and sent to the web service as a create or an update. The
 * asynchronous result hides the progress bar and then either shows an error or raises
 * FragmentAdministratorAngefordert. For Aktualisieren and Ansehen the Wettbewerb property must be
 * set before initialisation, because it supplies the displayed values and, when updating, the Ids
 * that are reused.
 */
using System;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterNeuenWettbewerbErfassen: PresenterBase
    {
        /// <summary>
        /// Reads the active region from the local SQLite repository once, at construction; if that
        /// returns null, every later save stops without a message.
        /// </summary>
        public PresenterNeuenWettbewerbErfassen(IViewNeuenWettbewerbErfassen view, BearbeitungsModus bearbeitungsModus): base(typeof(PresenterNeuenWettbewerbErfassen).Name)
        {
            _bearbeitungsModus = bearbeitungsModus;
            _fragmentNeuenWettbewerbViewErfassen = view;
            _webServiceManager = new WebServiceManager();
            IRegionRepository regionRepository = new RegionRepositorySqlite();
            _aktuelleRegion = regionRepository.AktiveRegionHolen();

            _fragmentNeuenWettbewerbViewErfassen.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentNeuenWettbewerbViewErfassen.AltersgruppeOhneGesetzt += AltersgruppeOhneWurdeGesetzt;
            _fragmentNeuenWettbewerbViewErfassen.WettbewerbsNameWurdeGeaendert += WettbewerbnameUeberpruefen;
            _fragmentNeuenWettbewerbViewErfassen.WettbewerbsOrtWurdeGeaendert += WettbewerbsOrtUeberpruefen;
            _fragmentNeuenWettbewerbViewErfassen.AltersgruppeJungAltGesetzt += AltersgruppeJungAltWurdeGesetzt;
            _fragmentNeuenWettbewerbViewErfassen.WettbewerbSpeichernAngefordert += WettbewerbSpeichern;
            WebServiceEreignisseRegistrieren();
        }

        #region -- Fields --
        /// <summary>
        /// Stays false until DefaultWerteSetzen has finished, so name and location change events
        /// raised while the form is being filled are not checked for umlauts.
        /// </summary>
        private bool bearbeitungsModusAn = false;
        /// <summary>
        /// Only assigned from the loaded competition in WettbewerbsEigenschaftenAnzeigen; in Neu
        /// mode it keeps its initial value, which then decides the breed that is shown and saved.
        /// </summary>
        private RassenTyp _aktuelleRasse;
        private readonly Region _aktuelleRegion;
        private readonly BearbeitungsModus _bearbeitungsModus;
        private readonly IViewNeuenWettbewerbErfassen _fragmentNeuenWettbewerbViewErfassen;
        private readonly WebServiceManager _webServiceManager;
        #endregion

        #region --Util-Methods--

        /// <summary>
        /// Replaces each German umlaut and ß with its two-letter spelling, e.g. "Zürich" becomes
        /// "Zuerich" and "Straße" becomes "Strasse"; all other characters are left unchanged.
        /// </summary>
        private string EingabeVonSonderzeichenBereinigen(string originalText)
        {
            return originalText.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue")
                .Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");
        }

        private void WettbewerbsOrtUeberpruefen(string ort)
        {
            // Im Bearbeitungsmodus soll geprüft werden, ob eine falsche Eingabe gemacht worden ist.
            if (bearbeitungsModusAn && (ort.Length > 0 && System.Text.RegularExpressions.Regex.Match(ort, "ä|ö|ü|ß|Ä|Ö|Ü").Success))
            {
                // After the message, the field is rewritten with the replacements; the new text
                // contains no umlauts, so a change event it may raise does not show the message
                // again.
                _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Info", "Bei der Ortsseingabe sind keine Umlaute erlaubt, da diese Infos als Verzeichnis- bzw. Dateinamen Verwendung finden.");
                _fragmentNeuenWettbewerbViewErfassen.Ort = EingabeVonSonderzeichenBereinigen(ort);
            }
        }

        private void WettbewerbnameUeberpruefen(string name)
        {
            // Im Bearbeitungsmodus soll geprüft werden, ob eine falsche Eingabe gemacht worden ist.
            if (bearbeitungsModusAn && (name.Length > 0 && System.Text.RegularExpressions.Regex.Match(name, "ä|ö|ü|ß|Ä|Ö|Ü").Success))
            {
                // Mirrors the location check, with its own message and field.
                _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Info", "Bei der Namenseingabe sind keine Umlaute erlaubt, da diese Infos als Verzeichnis- bzw. Dateinamen Verwendung finden.");
                _fragmentNeuenWettbewerbViewErfassen.Name = EingabeVonSonderzeichenBereinigen(name);
            }
        }

        /// <summary>
        /// Runs when the view reports that it is initialised: Aktualisieren and Ansehen switch the
        /// view layout and load the stored competition, while Neu sets only the breed and the
        /// layout without age groups.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            switch (_bearbeitungsModus)
            {
                case BearbeitungsModus.Aktualisieren:
                    _fragmentNeuenWettbewerbViewErfassen.SetEditModeView();
                    WettbewerbsEigenschaftenAnzeigen();
                    break;
                case BearbeitungsModus.Neu:
                    _fragmentNeuenWettbewerbViewErfassen.Rasse = RassenAttributZugriff.RassenAttributeHolen(_aktuelleRasse).Name;
                    _fragmentNeuenWettbewerbViewErfassen.AktiviereEigenschaftenAltersgruppeOhne();
                    break;
                case BearbeitungsModus.Ansehen:
                    _fragmentNeuenWettbewerbViewErfassen.AnzeigeModusAktivieren();
                    WettbewerbsEigenschaftenAnzeigen();
                    break;
                default:
                    break;
            }
            // Set only after the fields are filled, so the values written here do not trigger the
            // umlaut check.
            bearbeitungsModusAn = true;
        }

        /// <summary>
        /// Copies the stored competition into the view and does nothing when Wettbewerb is null;
        /// the date field and the time field both receive the same DateTime value.
        /// </summary>
        private void WettbewerbsEigenschaftenAnzeigen()
        {
            if (Wettbewerb != null && _fragmentNeuenWettbewerbViewErfassen != null)
            {
                _fragmentNeuenWettbewerbViewErfassen.Name               = Wettbewerb.Name;
                _fragmentNeuenWettbewerbViewErfassen.Ort                = Wettbewerb.Ort;
                _fragmentNeuenWettbewerbViewErfassen.Datum              = Wettbewerb.Datum;
                _fragmentNeuenWettbewerbViewErfassen.Zeit               = Wettbewerb.Datum;

                // The breed type is remembered so that a later save writes back the Id of the same
                // breed.
                _aktuelleRasse                                          = RassenAttributZugriff.RassenTypByIdHolen(Wettbewerb.Rasse);
                _fragmentNeuenWettbewerbViewErfassen.Rasse              = RassenAttributZugriff.RassenAttributeByIdHolen(Wettbewerb.Rasse).Name;

                _fragmentNeuenWettbewerbViewErfassen.Passwort           = Wettbewerb.VergleichswettbewerberPsw;
                _fragmentNeuenWettbewerbViewErfassen.Mannschaftswertung = Wettbewerb.Manschaftsbewertung;
                _fragmentNeuenWettbewerbViewErfassen.NotenVorschlag     = Wettbewerb.Notenvorschlag;

                // With age groups, the view shows the age limit and both five-animal groups,
                // skipping any group that is null; without age groups, only the number of cows is
                // shown.
                if (!Wettbewerb.AltersGruppeOhne)
                {
                    _fragmentNeuenWettbewerbViewErfassen.Altersgrenze = Wettbewerb.Altersgrenze;
                    _fragmentNeuenWettbewerbViewErfassen.AktiviereEigenschaftenAltersgruppeJungAlt();
                    
                    if (Wettbewerb.WettbewerbTiereJung != null)
                    {
                        _fragmentNeuenWettbewerbViewErfassen.JungTiere1     = Wettbewerb.WettbewerbTiereJung.Tier1;
                        _fragmentNeuenWettbewerbViewErfassen.JungTiere2     = Wettbewerb.WettbewerbTiereJung.Tier2;
                        _fragmentNeuenWettbewerbViewErfassen.JungTiere3     = Wettbewerb.WettbewerbTiereJung.Tier3;
                        _fragmentNeuenWettbewerbViewErfassen.JungTiere4     = Wettbewerb.WettbewerbTiereJung.Tier4;
                        _fragmentNeuenWettbewerbViewErfassen.JungTiere5     = Wettbewerb.WettbewerbTiereJung.Tier5;
                    }

                    if (Wettbewerb.WettbewerbTiereAlt != null)
                    {
                        _fragmentNeuenWettbewerbViewErfassen.AltTiere1      = Wettbewerb.WettbewerbTiereAlt.Tier1;
                        _fragmentNeuenWettbewerbViewErfassen.AltTiere2      = Wettbewerb.WettbewerbTiereAlt.Tier2;
                        _fragmentNeuenWettbewerbViewErfassen.AltTiere3      = Wettbewerb.WettbewerbTiereAlt.Tier3;
                        _fragmentNeuenWettbewerbViewErfassen.AltTiere4      = Wettbewerb.WettbewerbTiereAlt.Tier4;
                        _fragmentNeuenWettbewerbViewErfassen.AltTiere5      = Wettbewerb.WettbewerbTiereAlt.Tier5;
                    }
                }
                else
                {
                    _fragmentNeuenWettbewerbViewErfassen.AktiviereEigenschaftenAltersgruppeOhne();
                    _fragmentNeuenWettbewerbViewErfassen.AnzahlKuehe    = Wettbewerb.AnzahlTiere;
                }
            }
        }

        private void SetzeAltersgruppeJungAltEigenschaften()
        {
            _fragmentNeuenWettbewerbViewErfassen.AktiviereEigenschaftenAltersgruppeJungAlt();
        }

        private void SetzeAltersgruppeOhneEigenschaften()
        {
            _fragmentNeuenWettbewerbViewErfassen.AktiviereEigenschaftenAltersgruppeOhne();
        }
        #endregion

        #region --Webservice-Events--
        /// <summary>
        /// Called once from the constructor; each handler first hides the progress bar that
        /// WettbewerbSpeichern showed, whatever the outcome.
        /// </summary>
        private void WebServiceEreignisseRegistrieren()
        {
            // Delegates setzen
            // Anfrage zum Erstellen/-Aktualisieren des Wenbewerbs
            _webServiceManager.WettbewerbWurdeErfolgreichErstellt += result =>
            {
                _fragmentNeuenWettbewerbViewErfassen.ProgressBarVerstecken();
                switch (result)
                {
                    // A result of -1 only hides the progress bar, with no message and no
                    // navigation.
                    case -1:
                        break;
                    case (int)WettbewerbErstellen.WettbewerbKonnteNichtErstelltWerden:
                        _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Fehler","Wettbewerb konnte nicht auf dem Server gespeichert werden!");
                        break;
                    case (int)WettbewerbErstellen.WettbewerbsVerzeichnisWurdeNichtGefunden:
                        _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Fehler", "Ein Verzeichnis für Wettbewerb konnte nicht auf dem Server erstellt werden!");
                        break;
                    // On success, the keyboard is closed and FragmentAdministratorAngefordert is
                    // raised; the ?. skips the call when nothing is subscribed.
                    case (int)WettbewerbErstellen.WettbewerbWurdeErstellt:
                        _fragmentNeuenWettbewerbViewErfassen.TastaturFuerFokusiertesEditTextSchliessen();
                        FragmentAdministratorAngefordert?.Invoke();
                        break;
                }
            };

            _webServiceManager.WettbewerbWurdeAktualisiert += result =>
            {
                _fragmentNeuenWettbewerbViewErfassen.ProgressBarVerstecken();
                switch (result)
                {
                    case -1:
                        break;
                    // Update results are mapped the same way as create results, but the error
                    // messages name the competition using the text currently in the view's name
                    // field.
                    case (int)ObjektAktualisieren.WurdeNichtGefunden:
                        _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Fehler", $"Wettbewerb {_fragmentNeuenWettbewerbViewErfassen.Name} konnte nicht aktualisiert werden, da diese auf dem Server nicht vorhanden ist!");
                        _logger.LogError("Der zu löschende Wettbewerb wurde auf der Server Seite nicht gefunden.");
                        break;
                    case (int)ObjektAktualisieren.KonnteNichtAktualisiertWerden:
                        _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Fehler", $"Wettbewerb {_fragmentNeuenWettbewerbViewErfassen.Name} konnte nicht aktualisiert werden!");
                        _logger.LogError("Das Löschen auf der Serverseite konnte nicht erfolgreich abgeschlossen werden.");
                        break;
                    case (int)ObjektAktualisieren.WurdeAktualisiert:
                        _fragmentNeuenWettbewerbViewErfassen.TastaturFuerFokusiertesEditTextSchliessen();
                        FragmentAdministratorAngefordert?.Invoke();
                        break;
                }
            };

            // This error event carries a message instead of a result code; the user sees a generic
            // text while the message goes to the log.
            _webServiceManager.FehlerBeiWettbewerbWurdeAktualisiert += message =>
            {
                _fragmentNeuenWettbewerbViewErfassen.ProgressBarVerstecken();
                _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Fehler", "Wettbewerb konnte nicht aktualisiert werden!");
                _logger.LogError($"Wettbewerb speichern anfrage ist fehlgeschlagen ex:{message}");
            };

            _webServiceManager.FehlerBeiWettbewerbWurdeErfolgreichErstellt += message =>
            {
                _fragmentNeuenWettbewerbViewErfassen.ProgressBarVerstecken();
                _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Fehler", "Wettbewerb konnte nicht auf dem Server gespeichert werden!");
                _logger.LogError($"Wettbewerb speichern anfrage ist fehlgeschlagen ex:{message}");
            };
        }
        #endregion

        #region --Actions--
        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, which is reported
        /// through the matching view method; it returns true only when every check passes.
        /// </summary>
        private bool WettbewerbEigenschaftenValidieren()
        {
            if (_fragmentNeuenWettbewerbViewErfassen.Name.Length == 0)
            {
                _fragmentNeuenWettbewerbViewErfassen.WettbewerbsnameUngueltig("Bitte einen Namen für Wettbewerb definieren");
                return false;
            }

            // An age limit of -1 counts as not chosen, and this only matters when age groups are
            // used.
            if (!_fragmentNeuenWettbewerbViewErfassen.AltersgruppeOhne && _fragmentNeuenWettbewerbViewErfassen.Altersgrenze == -1)
            {
                _fragmentNeuenWettbewerbViewErfassen.AltersgrenzeUngueltig("Bitte Altersgrenze für Wettbewerb definieren");
                return false;
            }

            if (_fragmentNeuenWettbewerbViewErfassen.Ort.Length <= 0)
            {
                _fragmentNeuenWettbewerbViewErfassen.OrtUngueltig("Bitte einen Ort für Wettbewerb definieren");
                return false;
            }

            // A DateTime at or below DateTime.MinValue counts as unset.
            if (_fragmentNeuenWettbewerbViewErfassen.WettbewerbsDatumUndUhrzeit <= DateTime.MinValue)
            {
                _fragmentNeuenWettbewerbViewErfassen.DatumUngueltig("Bitte ein Datum für Wettbewerb setzen!");
                return false;
            }

            // A time must be picked explicitly only for new competitions; an edited competition
            // already has one in its stored date.
            if (_bearbeitungsModus == BearbeitungsModus.Neu && !_fragmentNeuenWettbewerbViewErfassen.ZeitWurdeGesetzt)
            {
                _fragmentNeuenWettbewerbViewErfassen.ZeitUngueltig("Bitte eine Zeit für Wettbewerb setzen!");
                return false;
            }

            if (_fragmentNeuenWettbewerbViewErfassen.Rasse.Length <= 0)
            {
                _fragmentNeuenWettbewerbViewErfassen.RasseUngueltig("Bitte eine Rasse für Wettbewerb setzen");
                return false;
            }

            // A password of five characters is rejected, and one of six passes.
            if (_fragmentNeuenWettbewerbViewErfassen.Passwort.Length < 6)
            {
                _fragmentNeuenWettbewerbViewErfassen.PasswordUngueltig("Bitte ein Password mit einer Mindestlänge von 6 Zeichen für den Vergleichswettbewerber setzen!");
                return false;
            }

            // Zero or a negative number of cows fails only when no age groups are used.
            if (_fragmentNeuenWettbewerbViewErfassen.AltersgruppeOhne && _fragmentNeuenWettbewerbViewErfassen.AnzahlKuehe <= 0)
            {
                _fragmentNeuenWettbewerbViewErfassen.AnzahlKueheUngueltig("Bitte Anzahl Kuehe eingeben!");
                return false;
            }

            // With age groups, each group needs at least one of its five animal flags set; the old
            // group is checked before the young one.
            if (!_fragmentNeuenWettbewerbViewErfassen.AltersgruppeOhne && (
                !_fragmentNeuenWettbewerbViewErfassen.AltTiere1 &&
                !_fragmentNeuenWettbewerbViewErfassen.AltTiere2 &&
                !_fragmentNeuenWettbewerbViewErfassen.AltTiere3 &&
                !_fragmentNeuenWettbewerbViewErfassen.AltTiere4 &&
                !_fragmentNeuenWettbewerbViewErfassen.AltTiere5))
            {
                _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Warnung", "Bitte die Tiere für Altersgruppe Alt setzen!");
                return false;
            }

            if (!_fragmentNeuenWettbewerbViewErfassen.AltersgruppeOhne && (
                !_fragmentNeuenWettbewerbViewErfassen.JungTiere1 &&
                !_fragmentNeuenWettbewerbViewErfassen.JungTiere2 &&
                !_fragmentNeuenWettbewerbViewErfassen.JungTiere3 &&
                !_fragmentNeuenWettbewerbViewErfassen.JungTiere4 &&
                !_fragmentNeuenWettbewerbViewErfassen.JungTiere5))
            {
                _fragmentNeuenWettbewerbViewErfassen.NachrichtAnzeigen("Warnung", "Bitte die Tiere für Altersgruppe Jung setzen!");
                return false;
            }
            return true;

        }

        /// <summary>
        /// Forwards the view's age group switch back to the view, so that it enables the input
        /// fields for the chosen layout.
        /// </summary>
        private void AltersgruppeJungAltWurdeGesetzt()
        {
            SetzeAltersgruppeJungAltEigenschaften();
        }

        private void AltersgruppeOhneWurdeGesetzt()
        {
            SetzeAltersgruppeOhneEigenschaften();
        }

        /// <summary>
        /// Validates, builds a Wettbewerb from the view's current values and starts the matching
        /// web service call; the outcome arrives later through the handlers registered in
        /// WebServiceEreignisseRegistrieren.
        /// </summary>
        private void WettbewerbSpeichern()
        {
            if (!WettbewerbEigenschaftenValidieren())
            {
                return;
            }
            // Without an active region, nothing is sent and no message is shown.
            if (_aktuelleRegion == null)
            {
                return;
            }
            // A new competition gets a fresh GUID string; otherwise the Id of the loaded
            // Wettbewerb is kept, so Wettbewerb must not be null in that case.
            var wettbewerbId = _bearbeitungsModus.Equals(BearbeitungsModus.Neu) ? Guid.NewGuid().ToString() : this.Wettbewerb.Id;

            //  Allgemeine Wettbwerbseigenschaften
            Wettbewerb wettbewerb = new Wettbewerb
            {
                // Bei neuem Wettbewerb wird neuer Guid generiert
                Id                       = wettbewerbId,
                RegionNummer             = _aktuelleRegion.Nummer,
                Name                     = _fragmentNeuenWettbewerbViewErfassen.Name,
                Ort                      = _fragmentNeuenWettbewerbViewErfassen.Ort,
                Datum                    = _fragmentNeuenWettbewerbViewErfassen.WettbewerbsDatumUndUhrzeit,
                Rasse                    = RassenAttributZugriff.RassenAttributeHolen(_aktuelleRasse).Id,
                VergleichswettbewerberPsw= _fragmentNeuenWettbewerbViewErfassen.Passwort,
                AltersGruppeOhne         = _fragmentNeuenWettbewerbViewErfassen.AltersgruppeOhne,
                AnzahlTiere              = _fragmentNeuenWettbewerbViewErfassen.AnzahlKuehe,
                Altersgrenze             = _fragmentNeuenWettbewerbViewErfassen.Altersgrenze,
                Notenvorschlag           = _fragmentNeuenWettbewerbViewErfassen.NotenVorschlag,
                Abgeschlossen            = false,    // Standardwert zum Erstellung
                Angefangen               = false,
                Manschaftsbewertung      = _fragmentNeuenWettbewerbViewErfassen.Mannschaftswertung,
                Aktiv                    = false
            };

            // The animal groups are attached only when age groups are used; for Neu their Ids are
            // 0, otherwise the Ids of the loaded groups are reused, so both groups must exist on
            // the loaded competition.
            if (!wettbewerb.AltersGruppeOhne)
            {
                // IDs  der Wettbewerbstiere
                int wettbewerbTiereJungId = this._bearbeitungsModus.Equals(BearbeitungsModus.Neu) ? 0 : this.Wettbewerb.WettbewerbTiereJung.Id;
                int wettbewerbTiereAltId = this._bearbeitungsModus.Equals(BearbeitungsModus.Neu) ? 0 : this.Wettbewerb.WettbewerbTiereAlt.Id;

                // Wettbewerb Tiere Jung
                wettbewerb.WettbewerbTiereJung = new WettbewerbTiere
                {
                    Id              = wettbewerbTiereJungId,
                    WettbewerbId    = wettbewerbId,
                    AltergruppeJung = true,
                    Tier1           = _fragmentNeuenWettbewerbViewErfassen.JungTiere1,
                    Tier2 = _fragmentNeuenWettbewerbViewErfassen.JungTiere2,
                    Tier3 = _fragmentNeuenWettbewerbViewErfassen.JungTiere3,
                    Tier4 = _fragmentNeuenWettbewerbViewErfassen.JungTiere4,
                    Tier5 = _fragmentNeuenWettbewerbViewErfassen.JungTiere5
                };

                // Wettbewerb Tiere Alt
                wettbewerb.WettbewerbTiereAlt = new WettbewerbTiere
                {
                    Id              = wettbewerbTiereAltId,
                    WettbewerbId    = wettbewerbId,
                    AltergruppeJung = false,
                    Tier1           = _fragmentNeuenWettbewerbViewErfassen.AltTiere1,
                    Tier2           = _fragmentNeuenWettbewerbViewErfassen.AltTiere2,
                    Tier3           = _fragmentNeuenWettbewerbViewErfassen.AltTiere3,
                    Tier4           = _fragmentNeuenWettbewerbViewErfassen.AltTiere4,
                    Tier5           = _fragmentNeuenWettbewerbViewErfassen.AltTiere5
                };
            }

            // Only Neu and Aktualisieren send a request, each after showing a progress bar that
            // the result handlers hide again.
            if (_bearbeitungsModus.Equals(BearbeitungsModus.Neu))
            {
                _fragmentNeuenWettbewerbViewErfassen.ProgressBarAnzeigen("Wettbewerb wird gespeichert...");
                _webServiceManager.WettbewerbErstellen(wettbewerb);
                return;
            }

            if (_bearbeitungsModus.Equals(BearbeitungsModus.Aktualisieren))
            {
                _fragmentNeuenWettbewerbViewErfassen.ProgressBarAnzeigen("Wettbewerb wird aktualisiert...");
                _webServiceManager.WettbewerbAktualisieren(wettbewerb);
            }
        }
        #endregion

        #region --Events--
        /// <summary>
        /// Raised after a successful create or update; subscribers use it to move on to the
        /// administrator screen.
        /// </summary>
        public event Action FragmentAdministratorAngefordert;
        #endregion

        #region --Properties--
        /// <summary>
        /// The competition to display or update; it is read during initialisation and on save, and
        /// it is not needed in Neu mode.
        /// </summary>
        public Wettbewerb Wettbewerb { get; set; }
        #endregion
    }
}
