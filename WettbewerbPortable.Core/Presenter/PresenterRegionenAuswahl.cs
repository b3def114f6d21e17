/*
 * Lets the user pick a region from the server and makes it the active one on the device. When the
 * view is initialised, the region list is requested from the web service; the result handler
 * caches the list and passes it to the view, or shows a warning or an error. Choosing a region
 * looks it up in that cache by number, stores it in the local repository if it is not there yet,
 * marks it active and then raises FragmentAnmeldungAngefordert. A selection therefore depends on
 * the list having been loaded first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterRegionenAuswahl: PresenterBase
    {
        public PresenterRegionenAuswahl(IViewRegionenAuswahl view): base("PresenterRegionenAuswahl")
        {
            _webServiceManager = new WebServiceManager();
            _regionRepository = new RegionRepositorySqlite();
            _fragmentRegionenAuswahl = view;

            // Event-Delegates setzen
            _fragmentRegionenAuswahl.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentRegionenAuswahl.NeueRegionAusgewaehlt += AusgewaehlteRegionAufAktivSetzen;
        }
        #region --Fields--
        private readonly IViewRegionenAuswahl _fragmentRegionenAuswahl;
        private readonly IRegionRepository _regionRepository;
        private List<Region> _verfuegbareRegionen;
        private readonly WebServiceManager _webServiceManager;
        #endregion

        #region --Events--
        public event Action FragmentAnmeldungAngefordert;
        #endregion

        #region --Methods--
        private void AusgewaehlteRegionAufAktivSetzen(int regionNummer)
        {
            // The lookup uses the cached server list by Nummer; a failed create or activation
            // shows a message and returns without raising FragmentAnmeldungAngefordert.
            var ausgewaehlteRegion = _verfuegbareRegionen.FirstOrDefault(r => r.Nummer == regionNummer);

            // Prüfen, ob Region noch nicht auf dem aktuellen Ger
            //ät gespreichert ist, falls nicht, wird ausgewählte Region  gespeichert
            if (_regionRepository.FindeRegionMitNummer(ausgewaehlteRegion.Nummer) == null)
            {
                // Skipped when a region with that number is already stored, so choosing the same
                // region again does not store it a second time.
                if (!_regionRepository.Erstellen(ausgewaehlteRegion))
                {
                    _fragmentRegionenAuswahl.NachrichtAnzeigen("Fehler","Region konnte nicht gespeichert werden!");
                    _logger.LogDebug("Die ausgewählte Region konnte nicht gespeichert werden. Bitte wählen Sie diese erneut!");
                    return;
                }
            }

            //Ausgewählte Region wird auf aktiv gesetzt!
            if (!_regionRepository.SetzeRegionAufAktiv(ausgewaehlteRegion))
                {
                _fragmentRegionenAuswahl.NachrichtAnzeigen("Fehler", "Region konnte nicht gespeichert werden!");
                _logger.LogDebug("Die ausgewählte Region konnte nicht vorgemerkt werden. Bitte wählen Sie diese erneut!");
                return;
            }
            FragmentAnmeldungAngefordert?.Invoke();
        }

        /// <summary>
        /// Subscribes to both result events right before starting the request; the progress bar
        /// stays visible until one of the two handlers runs.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            _fragmentRegionenAuswahl.ProgressBarAnzeigen("Regionen werden geladen...");

            // Event-Delegats an WebServiceManager übergeben
            _webServiceManager.AlleVerfuegbarenRegionenGeholt += regionen =>
            {
                RegionenAnzeigen(regionen);
            };

            _webServiceManager.FehlerBeiAlleVerfuegbarenRegionenGeholt += fehlerMeldung =>
            {
                _fragmentRegionenAuswahl.ProgressBarVerstecken();
                _fragmentRegionenAuswahl.NachrichtAnzeigen("Fehler","Beim Abruf der Regionen ist ein Fehler aufgetreten! " +
                                              "\nBeenden Sie bitte die App, überprüfen Sie Ihre Internetverbindung und starten Sie 'TBA' noch einmal neu.");
                _logger?.LogError($"Beim Abruf der Regionen ist ein Fehler aufgetreten: {fehlerMeldung}...");
            };
            // Abfrage starten
            _webServiceManager.AlleVerfuegbareRegionenHolen();
        }

        private void RegionenAnzeigen(List<Region> regionen)
        {
            _fragmentRegionenAuswahl.ProgressBarVerstecken();

            // A null or empty list leaves any earlier cached list unchanged and passes nothing to
            // the view.
            if (regionen == null || !regionen.Any())
            {
                _fragmentRegionenAuswahl.NachrichtAnzeigen("Warnung","Es sind keine Regionen auf dem Server vorhanden! Bitte versuchen Sie es später erneut.");
                _logger?.LogInfo("Bei erfolgreicher Verbindung wurden keine Regionen vom Server ermittelt.");
                return;
            }

            // Liste wird im Presenter gemerkt, um diese beim Event des Frontends schneller finden zu können.
            _verfuegbareRegionen = regionen;

            // Übergabe für die Listanzeige
            _fragmentRegionenAuswahl.RegionenAnzeigen(regionen);
        }
        #endregion
    }
}
