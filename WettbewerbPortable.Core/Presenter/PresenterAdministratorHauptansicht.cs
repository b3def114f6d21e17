/*
 * Drives the administrator main view: once the view reports it is initialised, the active region
 * is read from the local SQLite repository and its competitions are requested from the web
 * service. Replies come back through WebServiceManager events that are subscribed in the
 * constructor. Each reply handler hides the progress bar, then shows the list or a message.
 * Deleting a competition or lifting its result release first asks the user to confirm, remembers
 * the chosen competition for later messages, sends the request and reloads the list once the reply
 * arrives. Navigation requests from the view are passed on through the public events, and the
 * view's new buttons are reset before each one.
 */
using System;
using System.Linq;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterAdministratorHauptansicht : PresenterBase
    {
        private readonly IViewAdministratorHauptansicht _fragmentAdministrator;
        private readonly IRegionRepository _repositoryRegion;
        private readonly IWettbewerbRepository _repositoryWettbewerb;
        private readonly WebServiceManager _webServiceManager;
        /// <summary>
        /// Set only in DefaultWerteSetzen; its Nummer is used for every list request, so it must be
        /// non-null before WettbewerbeAktualisieren runs.
        /// </summary>
        private Region _aktiveRegion;
        /// <summary>
        /// Holds the competition last chosen for deletion or release lifting, so that reply
        /// handlers can put its name in their messages; WettbewerbeAktualisieren clears it again.
        /// </summary>
        private Wettbewerb _ausgewaehlteWettbewerb;

        public PresenterAdministratorHauptansicht(IViewAdministratorHauptansicht view) : base("PresenterAdministratorHauptansicht")
        {
            _fragmentAdministrator = view;
            // The manager is created and owned here; its result and error events are subscribed in
            // WebServiceEreignisseRegistrieren.
            _webServiceManager = new WebServiceManager();
            _repositoryRegion = new RegionRepositorySqlite();
            _repositoryWettbewerb = new WettbewerbeRepositorySqlite();
            _fragmentAdministrator.FragmentInitialisiert += DefaultWerteSetzen;
            _fragmentAdministrator.WettbewerbsserverAdministrierenAngefordert +=
                FragmentWettbewerbsserverAdministrierenAnzeigen;
            _fragmentAdministrator.NeuenWettbewerbErfassenAngefordert += FragmentNeuenWettbewerbErfassenAnzeigen;
            _fragmentAdministrator.WettbewerbAnsehenAngefordert += (wettbewerb) => WettbewerbAnzeigen(wettbewerb);
            _fragmentAdministrator.WettbewerbAktualisierenAngefordert +=
                (wettbewerb) => WettbewerbAktualisierungsmaskeAnzeigen(wettbewerb);
            _fragmentAdministrator.WettbewerbLoeschenAngefordert += (wettbewerb) => WettbewerbLoeschen(wettbewerb);
            _fragmentAdministrator.WettbewerbsfreigabeAufhebenAngefordert +=
                (wettbewerb) => WettbewerbsFreigabeAufheben(wettbewerb);

            // The handlers are attached here in the constructor, so they are already in place when
            // DefaultWerteSetzen, run from the view's initialisation event, sends the first list
            // request.
            WebServiceEreignisseRegistrieren();
        }

        /// <summary>
        /// These events are raised for whoever hosts this presenter, so that it can switch to the
        /// requested screen; each is invoked only if something has subscribed.
        /// </summary>
        public event Action<Wettbewerb> FragmentNeuenWettbewerbAendernAngefordert;
        public event Action FragmentNeuenWettbewerbErfassenAngefordert;
        public event Action FragmentWettbewerbsserverAdministrierenAngefordert;
        public event Action RegionenAuswahlAnsichtAngefordert;
        public event Action<Wettbewerb> FragmentNeuenWettbewerbAnzeigenAngefordert;

        /// <summary>
        /// Maps the integer status of a delete reply onto ObjektLoeschen. Both failure codes show
        /// the same user message but write different log entries, and success shows nothing.
        /// </summary>
        private void AntwortAuswertenWettbewerbsListeAktualisieren(int erfolg)
        {
            switch (erfolg)
            {
                case (int)ObjektLoeschen.WurdeNichtGefunden:
                    _fragmentAdministrator.NachrichtAnzeigen("Fehler", $"Wettbewerb {_ausgewaehlteWettbewerb.Name} konnte nicht gelöscht werden!");
                    _logger.LogError("Der zu löschende Wettbewerb wurde auf der Server seite nicht gefunden.");
                    break;
                case (int)ObjektLoeschen.KonnteNichtGeloeschtWerden:
                    _fragmentAdministrator.NachrichtAnzeigen("Fehler", $"Wettbewerb {_ausgewaehlteWettbewerb.Name} konnte nicht gelöscht werden!");
                    _logger.LogError("Das Loeschen auf der Server seite konnte nicht erfolgreich abgeschlossen werden.");
                    break;
                case (int)ObjektLoeschen.WurdeGeloescht:

                    break;
            }
            // Runs after the switch for every code, including one that matches no case, so the
            // list is reloaded whether or not the deletion worked.
            WettbewerbeAktualisieren();
        }

        /// <summary>
        /// Subscribed to FragmentInitialisiert.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            _aktiveRegion = _repositoryRegion.AktiveRegionHolen();
            if (_aktiveRegion == null)
            {
                // With no active region no list request is sent; after the user confirms, the
                // buttons are reset and region selection is requested.
                _fragmentAdministrator.DialogMitOkAnzeigen("Warnung",
                    $"Es konnte keine aktive Region ermittelt werden, Bitte wählen Sie eine Region erneut!", () =>
                        {
                            _fragmentAdministrator.NeueButtonZuruecksetzen(true);
                            RegionenAuswahlAnsichtAngefordert?.Invoke();
                        });
                return;
            }
            _fragmentAdministrator.ZeigeRegion(_aktiveRegion.Name);
            _fragmentAdministrator.ProgressBarAnzeigen("Wettbewerbe werden geladen...");
            // The list arrives through AlleWettbewerbeFuerRegionGeholt or
            // FehlerBeiAlleWettbewerbeFuerRegionGeholt, and both handlers hide the progress bar
            // shown just above.
            _webServiceManager.AlleWettbewerbeFuerRegionHolen(_aktiveRegion.Nummer);
        }

        private void FragmentNeuenWettbewerbErfassenAnzeigen()
        {
            // The same reset with true comes before every hand-off to another screen: new, edit,
            // view and region selection.
            _fragmentAdministrator.NeueButtonZuruecksetzen(true);
            FragmentNeuenWettbewerbErfassenAngefordert?.Invoke();
        }

        private void FragmentWettbewerbsserverAdministrierenAnzeigen()
        {
            FragmentWettbewerbsserverAdministrierenAngefordert?.Invoke();
        }

        /// <summary>
        /// Every success and error handler begins by hiding the progress bar that was shown when
        /// its request was sent.
        /// </summary>
        private void WebServiceEreignisseRegistrieren()
        {
            _webServiceManager.WettbewerbWurdeGeloescht += (erfolg) =>
            {
                _fragmentAdministrator.ProgressBarVerstecken();
                AntwortAuswertenWettbewerbsListeAktualisieren(erfolg);
            };
            _webServiceManager.FehlerBeiWettbewerbWurdeGeloescht += (fehlerMeldung) =>
            {
                _fragmentAdministrator.ProgressBarVerstecken();
                _fragmentAdministrator.NachrichtAnzeigen("Fehler", "Wettbewerb konnte nicht gelöscht werden!");
                _logger?.LogError($"Beim Abruf der Regionen ist ein Fehler aufgetreten: {fehlerMeldung}...");
            };
            // Both branches read _ausgewaehlteWettbewerb.Name, which WettbewerbsFreigabeAufheben
            // set before sending the request; the list is reloaded afterwards in either case.
            _webServiceManager.WettbewerbFreigabeWurdeAufgehoben += (erfolg) =>
            {
                _fragmentAdministrator.ProgressBarVerstecken();
                if (erfolg)
                {
                    _fragmentAdministrator.NachrichtAnzeigen("Freigabe aufheben",
                        $"Die Ergebnisfreigabe im Wettbewerb {_ausgewaehlteWettbewerb.Name} wurde aufgehoben.");
                } else
                {
                    _fragmentAdministrator.NachrichtAnzeigen("Fehler",
                        $"Die Ergebnisfreigabe im Wettbewerb {_ausgewaehlteWettbewerb.Name} konnte nicht aufgehoben werden!");
                }
                _fragmentAdministrator.ProgressBarAnzeigen("Wettbewerbe werden geladen...");
                WettbewerbeAktualisieren();
            };
            _webServiceManager.FehlerBeiWettbewerbFreigabeWurdeAufgehoben += (fehlerMeldung) =>
            {
                _fragmentAdministrator.ProgressBarVerstecken();
                _fragmentAdministrator.NachrichtAnzeigen("Fehler", "Freigabe des Wettbewerbes konnte nicht aufgehoben werden!");
                _logger?.LogError($"Beim Abruf der Regionen ist ein Fehler aufgetreten: {fehlerMeldung}...");
            };
            _webServiceManager.AlleWettbewerbeFuerRegionGeholt += (wettbewerbe) =>
            {
                _fragmentAdministrator.ProgressBarVerstecken();
                // A null list and an empty list are treated alike: both only show a notice.
                if (wettbewerbe != null && wettbewerbe.Count > 0)
                {
                    // Sorted by Datum, descending, so a competition with a later date appears
                    // above one with an earlier date.
                    _fragmentAdministrator.ZeigeWettbewerbe(wettbewerbe.OrderByDescending((w) => w.Datum).ToList());
                } else
                {
                    _fragmentAdministrator.NachrichtAnzeigen("Achtung", "Keine Wettbewerbe vorhanden");
                    _logger.LogInfo("Keine Wettbewerbe vorhanden...");
                }
            };
            _webServiceManager.FehlerBeiAlleWettbewerbeFuerRegionGeholt += (fehlerMeldung) =>
            {
                _fragmentAdministrator.ProgressBarVerstecken();
                _fragmentAdministrator.NachrichtAnzeigen("Fehler", "Wettbewerbe konnte nicht vom Server abgerufen werden!");
                _logger?.LogError($"Beim Abruf der Regionen ist ein Fehler aufgetreten: {fehlerMeldung}...");
            };
        }

        /// <summary>
        /// Resets the buttons and hands the chosen competition to the host for editing.
        /// </summary>
        private void WettbewerbAktualisierungsmaskeAnzeigen(Wettbewerb wettbewerb)
        {
            _fragmentAdministrator.NeueButtonZuruecksetzen(true);
            FragmentNeuenWettbewerbAendernAngefordert?.Invoke(wettbewerb);
        }

        private void WettbewerbAnzeigen(Wettbewerb wettbewerb)
        {
			_fragmentAdministrator.NeueButtonZuruecksetzen(true);
			FragmentNeuenWettbewerbAnzeigenAngefordert?.Invoke(wettbewerb);
		}

        /// <summary>
        /// Clears the selection before reloading, because the list about to arrive replaces any
        /// earlier choice.
        /// </summary>
        private void WettbewerbeAktualisieren()
        {
            _ausgewaehlteWettbewerb = null;
            _fragmentAdministrator.ProgressBarAnzeigen("Wettbewerbe werden geladen...");
            _webServiceManager.AlleWettbewerbeFuerRegionHolen(_aktiveRegion.Nummer);
        }

        private void WettbewerbLoeschen(Wettbewerb wettbewerb)
        {
            // Stored before the dialog is shown, so that the delete reply handler can name this
            // competition.
            _ausgewaehlteWettbewerb = wettbewerb;
            _fragmentAdministrator.DialogMitOkAnzeigen("Warnung", $"Wettbewerb {wettbewerb.Name}, Wirklich loeschen?",
                                                       () =>
                                                       {
                                                           _fragmentAdministrator.ProgressBarAnzeigen(
                                                               "Wettbewerb wird gelöscht...");
                                                           // The request is sent only after the user confirms
                                                           // with OK; dismissing the dialog any other way sends
                                                           // nothing.
                                                           _webServiceManager.WettbewerbLoeschen(wettbewerb);
                                                       });
        }

        private void WettbewerbsFreigabeAufheben(Wettbewerb wettbewerb)
        {
            // Stored first for the same reason as in WettbewerbLoeschen: the release reply handler
            // builds its message from this name.
            _ausgewaehlteWettbewerb = wettbewerb;
            _fragmentAdministrator.DialogMitOkAnzeigen("Warnung", $"Soll die Ergebnisfreigabe im Wettbewerb {wettbewerb.Name} wirklich aufgehoben werden?",
                                                       () =>
                                                       {
                                                           _fragmentAdministrator.ProgressBarAnzeigen("Freigabe wird aufgehoben...");
                                                           // Sent only after confirmation; the reply is handled
                                                           // by WettbewerbFreigabeWurdeAufgehoben or its error
                                                           // event.
                                                           _webServiceManager.WettbewerbFreigabeAufheben(wettbewerb);
                                                       });
        }
    }
}
