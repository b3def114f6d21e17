/*
 * Lets an administrator set whether the active region uses the central server or its own regional
 * server. On view start, the region is read from the local database and then fetched from the web
 * service. The reply replaces _aktiveRegion and switches the view into central mode (URL and
 * directory fields disabled) or regional mode (fields enabled and filled). The view's mode events
 * repeat that switch. The apply request validates the input, copies it into _aktiveRegion and
 * sends it to the web service, whose result code picks the message shown.
 */
using System;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterWettbewerbsserverAdministrieren : PresenterBase
    {
        /// <summary>
        /// Starts as the local database copy and is then replaced by the region the web service
        /// returns; it is the object edited and sent on apply.
        /// </summary>
        private Region _aktiveRegion;
        private readonly IViewWettbewerbsserverAdministrieren _fragmentWettbewerbsserverAdministrieren;

        private readonly IRegionRepository _repositoryRegion;
        private readonly WebServiceManager _webServiceManager;

        /// <summary>
        /// Creates its own repository and web service manager. The web-service handlers are
        /// attached here, so they exist before DefaultWerteSetzen issues the first request.
        /// </summary>
        public PresenterWettbewerbsserverAdministrieren(IViewWettbewerbsserverAdministrieren view) : base("PresenterWettbewerbsserverAdministrieren")
        {
            _fragmentWettbewerbsserverAdministrieren = view;
            _repositoryRegion = new RegionRepositorySqlite();
            _webServiceManager = new WebServiceManager();

            _fragmentWettbewerbsserverAdministrieren.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentWettbewerbsserverAdministrieren.ZentralserverGesetzt += ZentralserverWurdeGesetzt;
            _fragmentWettbewerbsserverAdministrieren.RegionalserverGesetzt += RegionalserverWurdeGesetzt;
            _fragmentWettbewerbsserverAdministrieren.UebernehmeWettbewerbsserverDatenAngefordert += UebernehmeWettbewerbsserverdaten;
            _fragmentWettbewerbsserverAdministrieren.FragmentAdministratorAngefordert += FragmentAdministratorAnzeigen;

            WebServiceEreignisseRegistrieren();
        }

        private void WebServiceEreignisseRegistrieren()
        {
           
            _webServiceManager.RegionGeholt += region =>
            {
                RegionAnzeigen(region);

            };

            _webServiceManager.FehlerBeiRegionGeholt += fehlerMeldung =>
            {
                _fragmentWettbewerbsserverAdministrieren.ProgressBarVerstecken();
                _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Fehler", "Beim Abruf der Region ist ein Fehler aufgetreten!");
                _logger?.LogError($"Beim Abruf der Region ist ein Fehler aufgetreten: {fehlerMeldung}...");

            };

            _webServiceManager.RegionAktualisiert += ErgebnisDerRegionAktualisierung;

            _webServiceManager.FehlerBeiRegionAktualisiert += fehlerMeldung =>
            {
                _fragmentWettbewerbsserverAdministrieren.ProgressBarVerstecken();
                _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Fehler", "Die Aktualisierung der Servereinstellungen ist fehlgeschlagen");
                _logger.LogDebug($"Fehler bei Aktualisierung der Wettbewerbservereinstellungen exception:{fehlerMeldung}");

            };
        }

        /// <summary>
        /// Raised when the view asks for the administrator screen and, after a successful update,
        /// once the OK dialog is confirmed.
        /// </summary>
        public event Action FragmentAdministratorAngefordert;

        private void AktiviereRegionalserverTexte()
        {
            _fragmentWettbewerbsserverAdministrieren.AktiviereTextURL();
            _fragmentWettbewerbsserverAdministrieren.AktiviereTextVerzeichnis();
        }

        private void DeaktiviereRegionalserverTexte()
        {
            _fragmentWettbewerbsserverAdministrieren.DeaktiviereTextURL();
            _fragmentWettbewerbsserverAdministrieren.DeaktiviereTextVerzeichnis();
        }

        /// <summary>
        /// Without an active region it returns with no message and no request; a later apply then
        /// reports that there is no valid region.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            _aktiveRegion = _repositoryRegion.AktiveRegionHolen();
           
            //Keine aktive Region vorhanden
            if (_aktiveRegion == null)
            {
                return;
            }

            _fragmentWettbewerbsserverAdministrieren.ZeigeRegion(_aktiveRegion.Name);
            _fragmentWettbewerbsserverAdministrieren.ProgressBarAnzeigen("Region wird geladen...");

            _webServiceManager.RegionHolen(_aktiveRegion.Nummer);
        }

        private void FragmentAdministratorAnzeigen()
        {
            FragmentAdministratorAngefordert?.Invoke();
        }

        /// <summary>
        /// The progress bar is hidden first, so it also disappears for a null reply. In that case
        /// the database copy of the region stays in use and the view mode is left unchanged.
        /// </summary>
        private void RegionAnzeigen(Region region)
        {
            _fragmentWettbewerbsserverAdministrieren.ProgressBarVerstecken();
            if (region == null) return;

            _aktiveRegion = region;

            //Zentralserver wurde gesetzt
            if (_aktiveRegion.ZentralServer )
            {
                SetzeZentralserverEigenschaften();
            }
            else //Regionalserver wurde gesetzt
            {
                SetzeRegionalserverEigenschaften();
            }
        }

        /// <summary>
        /// Regional mode: select the regional option, enable the URL and directory fields, then
        /// fill them from _aktiveRegion.
        /// </summary>
        private void SetzeRegionalserverEigenschaften()
        {
            _fragmentWettbewerbsserverAdministrieren.AktiviereRegionalServer();
            AktiviereRegionalserverTexte();
            SetzeRegionalserverTexte();
        }

        /// <summary>
        /// Guarded because the view's mode event can arrive before any region is loaded; the fields
        /// then stay as they are.
        /// </summary>
        private void SetzeRegionalserverTexte()
        {
            if (_aktiveRegion == null)
            {
                return;
            }
            _fragmentWettbewerbsserverAdministrieren.SetzeWebserviceURL(_aktiveRegion.WebServiceURL);
            _fragmentWettbewerbsserverAdministrieren.SetzeFTPVerzeichnis(_aktiveRegion.FTPFilesDirectory);
        }

        /// <summary>
        /// The fields are only disabled, not cleared, so their text is still read and sent by
        /// UebernehmeWettbewerbsserverdaten.
        /// </summary>
        private void SetzeZentralserverEigenschaften()
        {
            _fragmentWettbewerbsserverAdministrieren.AktiviereZentralServer();
            DeaktiviereRegionalserverTexte();
        }

        /// <summary>
        /// The answer is compared against the ObjektAktualisieren values cast to int. On success,
        /// the OK dialog gets the current FragmentAdministratorAngefordert delegate as its
        /// callback. Any other code leaves the progress bar hidden and shows no message.
        /// </summary>
        private void ErgebnisDerRegionAktualisierung(int serverAntwort)
        {
            _fragmentWettbewerbsserverAdministrieren.ProgressBarVerstecken();

            switch (serverAntwort)
            {
                case (int)ObjektAktualisieren.WurdeAktualisiert:
                    _fragmentWettbewerbsserverAdministrieren.DialogMitOkAnzeigen("Meldung", "Region wurde erfolgreich aktualisiert !",FragmentAdministratorAngefordert);
                    break;
                case (int)ObjektAktualisieren.KonnteNichtAktualisiertWerden:
                    _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Meldung", "Region konnte nicht aktualisiert werden !");
                    break;
                case (int)ObjektAktualisieren.WurdeNichtGefunden:
                    _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Meldung", "Region konnte nicht gefunden werden !");
                    break;
                default:
                    return;
            }
        }

        private void RegionalserverWurdeGesetzt()
        {
            SetzeRegionalserverEigenschaften();
        }

        /// <summary>
        /// Needs a region and valid input. The view's values are written into _aktiveRegion before
        /// the server answers, so after a failed update the local object still holds the edited
        /// values.
        /// </summary>
        private void UebernehmeWettbewerbsserverdaten()
        {
            if (_aktiveRegion == null)
            {
                _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Meldung", "Keine gültige Region !");
                return;
            }

            if (SindEingabewerteGueltig() == false) return;

            _aktiveRegion.ZentralServer = _fragmentWettbewerbsserverAdministrieren.GebeAngabeServer();
            _aktiveRegion.WebServiceURL = _fragmentWettbewerbsserverAdministrieren.GebeAngabeURL();
            _aktiveRegion.FTPFilesDirectory = _fragmentWettbewerbsserverAdministrieren.GebeAngabeFTPVerzeichnis();
            _fragmentWettbewerbsserverAdministrieren.ProgressBarAnzeigen("Daten werden aktualisiert...");
            _webServiceManager.RegionAktualisieren(_aktiveRegion);
        }

        private void ZentralserverWurdeGesetzt()
        {
            SetzeZentralserverEigenschaften();
        }

        /// <summary>
        /// A central server always passes. For a regional server the URL is checked before the
        /// directory, and only the first empty one is reported; for example, if both are empty,
        /// only the URL hint appears.
        /// </summary>
        private bool SindEingabewerteGueltig()
        {
            //Bei Zentralserver können bestimmte Angaben leer gelassen werden, bei Regionalserver müssen URL und Verzeichnis angegeben werden
            if (_fragmentWettbewerbsserverAdministrieren.GebeAngabeServer())
            {
                return true;
            }

            if (_fragmentWettbewerbsserverAdministrieren.GebeAngabeURL().Length < 1)
            {
                _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Hinweis", "Bitte eine gültige URL für den Regionalserver eintragen !");
                return false;
            }

            if (_fragmentWettbewerbsserverAdministrieren.GebeAngabeFTPVerzeichnis().Length < 1)
            {
                _fragmentWettbewerbsserverAdministrieren.NachrichtAnzeigen("Hinweis", "Bitte ein gültiges Verzeichnis eintragen !");
                return false;
            }

            return true;
        }
    }
}
