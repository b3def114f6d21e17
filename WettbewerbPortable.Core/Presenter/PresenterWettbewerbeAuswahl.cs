/*
 * Drives the competition selection screen. When the view reports it is ready, the presenter loads
 * the active region from the local database, shows its name and asks the web service for that
 * region's competitions. The answer is merged with the competitions already stored for the region,
 * sorted newest first and handed to the view. Picking a competition compares it with the one saved
 * in the settings and may ask for confirmation. It then stores and activates the competition and
 * raises FragmentTeilnehmerHauptansichtAngefordert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterWettbewerbeAuswahl : PresenterBase
    {
        public event Action<Wettbewerb> FragmentTeilnehmerHauptansichtAngefordert;

        public event Action AnmeldungsAnsichtZeigen;

        /// <summary>
        /// Set by DefaultWerteSetzen. A web request is only made once it is non-null, so the answer
        /// handler and the selection flow can read its Nummer.
        /// </summary>
        private Model.Entity.Region _aktiveRegion;

        private readonly IEinstellungenRepository _repositoryEinstellungen;
        private readonly IRegionRepository _repositoryRegion;
        private readonly IWettbewerbRepository _repositoryWettbewerb;
        private readonly IViewWettbewerbeAuswahl _fragmentWettbewerbAuswahl;

        private readonly WebServiceManager _webServiceManager;
        /// <summary>
        /// Replaced with each server answer, then extended with stored competitions and re-sorted
        /// by StatusDerWettbewerbePruefenUndAnzeigen before the view gets it.
        /// </summary>
        private List<Wettbewerb> _wettbewerbeDerRegion;


        /// <summary>
        /// Creates its own SQLite repositories and web service manager and subscribes to the view
        /// and web-service events. Nothing is loaded until the view raises FragmentInitialisiert.
        /// </summary>
        public PresenterWettbewerbeAuswahl(IViewWettbewerbeAuswahl view) : base("PresenterWettbewerbeAuswahl")
        {
            _repositoryRegion = new RegionRepositorySqlite();
            _webServiceManager = new WebServiceManager();
            _repositoryWettbewerb = new WettbewerbeRepositorySqlite();
            _repositoryEinstellungen = new EinstellungRepositorySqlite();
            _fragmentWettbewerbAuswahl = view;

            _fragmentWettbewerbAuswahl.FragmentInitialisiert += DefaultWerteSetzen;
            // Forwards the view's login request to this presenter's own event; whoever
            // subscribes to AnmeldungsAnsichtZeigen later receives it.
            _fragmentWettbewerbAuswahl.FragmentAnmeldungAngefordert += () => AnmeldungsAnsichtZeigen?.Invoke();
            _fragmentWettbewerbAuswahl.WettbewerbAuswahlAngefordert += WettbewerbAusgewaehlt;

            WebServiceMethodenRegistrieren();
        }

        /// <summary>
        /// Without an active region, only an error message is shown and no request is sent, so the
        /// list is never filled for this view.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            _aktiveRegion = _repositoryRegion.AktiveRegionHolen();

            if (_aktiveRegion == null)
            {
                _fragmentWettbewerbAuswahl.NachrichtAnzeigen("Fehler", "Es konnte keine aktive Region ermittelt werden, " +
                    "Bitte starten Sie die App neu und wählen Sie eine Region erneut!");
                return;
            }

            _fragmentWettbewerbAuswahl.ZeigeRegion(_aktiveRegion.Name);
            _fragmentWettbewerbAuswahl.ProgressBarAnzeigen("Wettbewerbe werden geladen...");
            // The result comes back through the events handled in WebServiceMethodenRegistrieren,
            // where the progress bar is hidden again.
            _webServiceManager.AlleVerfuegbareWettbewerbeFuerRegionHolen(_aktiveRegion.Nummer);
        }

        private void WebServiceMethodenRegistrieren()

        {
            // On failure the list is not refreshed, so even stored competitions are not shown.
            _webServiceManager.FehlerBeiAlleVerfuegbareWettbewerbeFuerRegionHolen += fehlerMeldung =>
            {
                _fragmentWettbewerbAuswahl.ProgressBarVerstecken();
                _fragmentWettbewerbAuswahl.NachrichtAnzeigen("Fehler", "Beim Abruf der Wettbewerbe ist ein Fehler aufgetreten!");
                _logger?.LogError($"Beim Abruf der Regionen ist ein Fehler aufgetreten: {fehlerMeldung}...");

            };

            _webServiceManager.AlleVerfuegbareWettbewerbeFuerRegionGeholt += wettbewerbe =>
            {
                _fragmentWettbewerbAuswahl.ProgressBarVerstecken();

                //Gespeicherte Wettbewerbe der Region in der Datenbank
                var gespeicherteWettbewerben = _repositoryWettbewerb.AlleWettbewerbeFuerRegion(_aktiveRegion.Nummer).ToList();

                // With no server list (null), the warning appears only when the database also
                // holds nothing. With a server list, it appears whenever that list is empty, even
                // if stored ones follow. Example: the server returns an empty list and two
                // competitions are stored, so the warning shows and both stored entries are still
                // displayed.
                if (wettbewerbe == null
                    ? gespeicherteWettbewerben.Count == 0
                    : wettbewerbe.Any() == false)
                {
                    _fragmentWettbewerbAuswahl.NachrichtAnzeigen("Achtung", "Keine aktiven Wettbewerbe vorhanden");
                    _logger.LogInfo("Keine Wettbewerbe vorhanden...");
                }

                // The server list is kept as-is, or an empty one without a server list, so stored
                // competitions are appended to it afterwards.
                _wettbewerbeDerRegion = wettbewerbe ?? new List<Wettbewerb>();

                StatusDerWettbewerbePruefenUndAnzeigen();

            };
        }

        private void StatusDerWettbewerbePruefenUndAnzeigen()
        {
            try
            {
                // Stored competitions are added only when no server entry has the same Id, so for
                // duplicates the server's copy is the one shown.
                foreach (var wettbewerb in _repositoryWettbewerb.AlleWettbewerbeFuerRegion(_aktiveRegion.Nummer).ToList())
                {
                    //Gespeicherte Wettbewerbe, die vom Server nicht mehr geliefert werden, trotzdem anzeigen
                    if (_wettbewerbeDerRegion.FirstOrDefault(w => w.Id == wettbewerb.Id) == null)
                    {
                        _wettbewerbeDerRegion.Add(wettbewerb);
                    }
                }

                // Sorting by Datum descending puts the newest first. OrderByDescending is stable,
                // so entries with equal dates keep their server-then-stored order.
                _wettbewerbeDerRegion = _wettbewerbeDerRegion?.OrderByDescending(w => w.Datum).ToList();
                _fragmentWettbewerbAuswahl.WettbewerbeAnzeigen(_wettbewerbeDerRegion);
            }
            catch (Exception e)
            {
                // Any exception here is only logged, and the view keeps whatever it showed before.
                _logger.LogError(e.Message);
            }
        }

        /// <summary>
        /// If no Id is saved (empty string) or the saved Id is not in the database, the selection
        /// is activated without asking.
        /// </summary>
        private void WettbewerbAusgewaehlt(Wettbewerb wettbewerb)
        {
            Wettbewerb zuletztVerwendeteWettbewerb = null;

            Einstellung anwendungsEinstellungen = _repositoryEinstellungen.GebeEinstellung();
            if (anwendungsEinstellungen.AktiverWettbewerb.Length > 0)
            {
                zuletztVerwendeteWettbewerb = _repositoryWettbewerb.GebeWettbewerbMitId(anwendungsEinstellungen.AktiverWettbewerb);
            }

            if (zuletztVerwendeteWettbewerb != null)
            {
                BestaetigungZurWechselDesWettbewerbesAnfragen(wettbewerb, zuletztVerwendeteWettbewerb, anwendungsEinstellungen);
            }
            else
            {
                WettbewerbAufAktivSetzen(wettbewerb, anwendungsEinstellungen);
            }
        }

        /// <summary>
        /// Asks before switching when the previous competition belongs to another region, or to
        /// this region but differs in Ort, Datum or Rasse. When all of these match, the new one is
        /// activated straight away.
        /// </summary>
        private void BestaetigungZurWechselDesWettbewerbesAnfragen(Wettbewerb wettbewerb, Wettbewerb zuletztVerwendeteWettbewerb, Einstellung anwendungsEinstellungen)
        {
            string message;

            //Prüfen, ob RegionNr, Datum, Veranstaltungsort oder Rasse abweichen
            if (zuletztVerwendeteWettbewerb.RegionNummer != _aktiveRegion.Nummer)
            {
                message = $"Bisherige Wettbewerb war {zuletztVerwendeteWettbewerb?.Name} aus andere Region mit " +
                    $"Nummer{zuletztVerwendeteWettbewerb.RegionNummer}, neuen Wettbewerb trotzdem starten ?";
            }
            else if (zuletztVerwendeteWettbewerb.Ort != wettbewerb.Ort || zuletztVerwendeteWettbewerb.Datum != wettbewerb.Datum || zuletztVerwendeteWettbewerb.Rasse != wettbewerb.Rasse)
            {
                message = $"Bisherige Wettbewerb war {zuletztVerwendeteWettbewerb?.Name} , neuen Wettbewerb trotzdem starten ?";
            }
            else
            {
                WettbewerbAufAktivSetzen(wettbewerb,anwendungsEinstellungen);
                return;
            }

            // Only the Yes action activates. The No action is empty, so the settings and the
            // active competition stay as they were.
            _fragmentWettbewerbAuswahl.DialogJaNeinAnzeigen("Wettbewerb Auswahl", message,
                () => { WettbewerbAufAktivSetzen(wettbewerb, anwendungsEinstellungen); }, () => { });
        }

        /// <summary>
        /// Steps run in order: store the competition locally if IstWettbewerbVorhanden finds none,
        /// write its Id into the settings, then mark it active in the repository. Each failure
        /// shows a warning and stops. If the settings update succeeds but marking fails, the
        /// settings already hold the new Id.
        /// </summary>
        private void WettbewerbAufAktivSetzen(Wettbewerb wettbewerb, Einstellung anwendungsEinstellungen)
        {
            //Prüfen , ob Wettbewerb noch nicht exitiert
            if (_repositoryWettbewerb.IstWettbewerbVorhanden(wettbewerb) == null)
            {
                _repositoryWettbewerb.Erstellen(wettbewerb);
            }

            anwendungsEinstellungen.AktiverWettbewerb = wettbewerb.Id;

            if (!_repositoryEinstellungen.Aktualisieren(anwendungsEinstellungen))
            {
                _logger.LogError("Einstellung für aktives Wettbewerb konnte nicht aktualisiert werden!");
                _fragmentWettbewerbAuswahl.NachrichtAnzeigen("Warnung", "Aktueller Wettbewerb konnte nicht übernohmen werden!");

                return;
            }

            //Wettbewerb als aktive markieren
            if (_repositoryWettbewerb.WettbewerbAufAktivSetzen(wettbewerb) == false)
            {
                _logger.LogDebug("Wettbewerb konnte nicht auf aktive gesetzt werden!");
                _fragmentWettbewerbAuswahl.NachrichtAnzeigen("Warnung", "Aktueller Wettbewerb konnte nicht übernohmen werden!");

                return;
            }

            //um die Views zu wechseln
            FragmentTeilnehmerHauptansichtAngefordert?.Invoke(wettbewerb);
        }
    }
}
