/*
 * Drives the login view: requests for region selection or competition selection are passed
 * straight on to the host through events. An administrator login asks for a password in a dialog,
 * then checks it on the server together with the number of the active region taken from the local
 * SQLite repository. The server's reply arrives through WebServiceManager events subscribed in the
 * constructor. A successful check raises FragmentAdministratorAngefordert; a wrong password or a
 * failed call shows a message instead.
 */
using System;

using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterAnmeldung : PresenterBase
    {
        private readonly IViewAnmeldung _fragmentAnmeldung;
        private readonly IRegionRepository _regionenRepository;
        private readonly WebServiceManager _webServiceManager;

        /// <summary>
        /// Raised for the host so that it can open the matching screen; each is invoked only if
        /// something has subscribed.
        /// </summary>
        public event Action FragmentAdministratorAngefordert;
        public event Action FragmentRegionenAngefordert;
        public event Action FragmentWettbewerbeAuswahlAngefordert;

        public PresenterAnmeldung(IViewAnmeldung view) : base("PresenterAnmeldung")
        {
            _fragmentAnmeldung = view;
            _webServiceManager = new WebServiceManager();
            _regionenRepository = new RegionRepositorySqlite();
            _fragmentAnmeldung.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentAnmeldung.FragmentRegionenAuswahlAngefordert += () => FragmentRegionenAngefordert?.Invoke();
            _fragmentAnmeldung.FragmentAdministratorAnmeldungAngefordert += FragmentAdministratorAnmeldungAnzeigen;
            _fragmentAnmeldung.FragmentWettbewerbeAuswahlAngefordert += WettbewerbeAuswahlAnzeigen;
            WebServiceEreignisseRegistrieren();
        }

        private void WebServiceEreignisseRegistrieren()
        {
            // The error path for a failed call, kept apart from a completed check that rejects the
            // password.
            _webServiceManager.FehlerBeiAnmeldungFuerRegionAusgefuehrt += (fehler) =>
            {
                _fragmentAnmeldung.ProgressBarVerstecken();
                _fragmentAnmeldung.NachrichtAnzeigen("Warnung", "Die Anmeldung ist fehlgeschlagen, bitte versuchen Sie es erneut");
                _logger.LogError("Anmeldung fehlgeschlagen ex:" + fehler);
            };
            // true means the password was accepted and the administrator screen is requested;
            // false shows the invalid-password notice and stays on this view.
            _webServiceManager.AnmeldungFuerRegionAusgefuehrt += (anmeldungErfolgreich) =>
            {
                _fragmentAnmeldung.ProgressBarVerstecken();
                if (anmeldungErfolgreich)
                {
                    FragmentAdministratorAngefordert?.Invoke();
                } else
                {
                    _fragmentAnmeldung.NachrichtAnzeigen("Achtung", "Passwort ist ungültig");
                    _logger?.LogInfo("Passwort ist ungültig");
                }
            };
        }

        private void DefaultWerteSetzen()
        {
        }

        private void FragmentAdministratorAnmeldungAnzeigen()
        {
            // The OK callback passes the entered text on for checking, and the cancel callback
            // does nothing.
            _fragmentAnmeldung.DialogMitEingabefeldOkAbbruchAnzeigen("Anmeldung",
                                                                     "Bitte geben Sie das Administrator-Passwort ein.",
                                                                     (password) =>
                                                                     {
                                                                         PasswordAufDemServerPruefen(password);
                                                                     },
                                                                    () =>
                                                                    {

                                                                    });
        }

        /// <summary>
        /// Without an active region it returns at once, with no message, no progress bar and no
        /// request; the progress bar is shown only when a request is actually sent.
        /// </summary>
        private void PasswordAufDemServerPruefen(string password)
        {
            var region = _regionenRepository.AktiveRegionHolen();
            if (region == null)
            {
                return;
            }
            _fragmentAnmeldung.ProgressBarAnzeigen("Anmeldung wird ausgeführt...");
            // The reply comes back through AnmeldungFuerRegionAusgefuehrt or
            // FehlerBeiAnmeldungFuerRegionAusgefuehrt, and both hide this progress bar.
            _webServiceManager.AnmeldungFuerRegionAusfuehren(password, region.Nummer);
        }

        private void WettbewerbeAuswahlAnzeigen()
        {
            FragmentWettbewerbeAuswahlAngefordert?.Invoke();
        }
    }
}
