/*
 * Connects the participant overview screen to local SQLite repositories and an asynchronous web
 * service manager. View events either act locally (demo reset, navigation) or start server
 * requests, and the web service events carry the replies back into the repositories and the view.
 * Requesting results runs as a chain: closed-status check, then fetching the comparison rater,
 * then fetching and evaluating their results, then reloading the list. Two fields carry state
 * between a request and its later reply: the selected participant and the flag marking a
 * closed-status check that was started by selecting a comparison rater. Screen changes are handed
 * to the host through three public events.
 */
#region

using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Constants;
using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Webservice;

#endregion

namespace WettbewerbPortable.Core.Presenter
{
    public class PresenterTeilnehmerHauptansicht : PresenterBase
    {
        /// <summary>
        /// Loaded in DefaultWerteSetzen; when it comes back null, initialisation stops before the
        /// name labels or the participant list are filled.
        /// </summary>
        private Region _aktiveRegion;
        private readonly Wettbewerb _aktiverWettbewerb;
        /// <summary>
        /// Set on selection and on deletion, then read by reply handlers that run later, so each
        /// handler acts on whichever participant was set last.
        /// </summary>
        private Teilnehmer _ausgewaehlterTeilnehmer;
        private readonly IRegionRepository _repositoryRegion;
        private readonly IWettbewerbRepository _repositoryWettbewerb;
        /// <summary>
        /// Replaced as a whole on every reload rather than edited in place;
        /// IstBeendeteWettbewerbVorhanden reads it to decide whether results can be requested.
        /// </summary>
        private List<Teilnehmer> _teilnehmerAktiverWettbewerb;
        private readonly IViewTeilnehmerHauptansicht _teilnehmerHauptansichtView;
        private readonly ITeilnehmerRepository _repositoryTeilnehmer;
        private readonly ITierbewertungRepository _repositoryTierbewertungen;
        private readonly WebServiceManager _webServiceManager;
        /// <summary>
        /// Set only when a comparison rater is selected; the closed-status handler reads it to
        /// choose between navigation and the results chain, and every path that finishes a
        /// navigation check clears it.
        /// </summary>
        private bool _vergleichsbewerterNavigationAnfordern;
        /// <summary>
        /// Filled by the VergleichsbewerterVorhanden handler; while it is null, incoming results
        /// skip the storing step and go straight to evaluation.
        /// </summary>
        private Teilnehmer _aktuellerVergleichsbewerter;

        /// <summary>
        /// The presenter raises these instead of switching screens itself, so the host decides what
        /// each request means.
        /// </summary>
        public event Action WechselZurTeilnehmerErfassenAngefordert;
        public event Action<Teilnehmer> WechselZurTeilnehmerAendernAngefordert;
        public event Action<Teilnehmer> WechselZurTierbewertungenAngefordert;

        /// <summary>
        /// Builds its own repositories and web service manager and subscribes to the view; no data
        /// is loaded until the view raises FragmentInitialisiert.
        /// </summary>
        public PresenterTeilnehmerHauptansicht(IViewTeilnehmerHauptansicht view, Wettbewerb wettbewerb) : base(typeof (PresenterTeilnehmerHauptansicht).Name)
        {
            _aktiverWettbewerb = wettbewerb;

            _teilnehmerHauptansichtView = view;
            _webServiceManager = new WebServiceManager();
            _repositoryRegion = new RegionRepositorySqlite();
            _repositoryWettbewerb = new WettbewerbeRepositorySqlite();
            _repositoryTeilnehmer = new TeilnehmerRepositorySqlite();
            _repositoryTierbewertungen = new TierbewertungRepositorySqlite();
            _teilnehmerAktiverWettbewerb = new List<Teilnehmer>();

            // Everything that needs data (region, demo participant, list) waits for this view
            // event rather than running in the constructor.
            _teilnehmerHauptansichtView.FragmentInitialisiert += DefaultWerteSetzen;
            _teilnehmerHauptansichtView.TeilnehmerLoeschenAngefordert += TeilnehmerLoeschen;

            _teilnehmerHauptansichtView.TeilnehmerErfassenAngefordert += TeilnehmerErfassen;
            _teilnehmerHauptansichtView.TeilnehmerAendernAngefordert += TeilnehmerAendern;
            _teilnehmerHauptansichtView.DemoteilnehmerZurueckSetzenAngefordert += DemoTeilnehmerZurueckSetzen;
            _teilnehmerHauptansichtView.WettbewerbsErgebnisseAnfordern += WettbewerbsAuswertungenAnfordern;
            _teilnehmerHauptansichtView.TeilnehmerAusgewaehlt += TeilnehmerAusgewaehlt;

            // Reply handlers are registered once here, so every later request reports back through
            // the same lambdas.
            WebServiceMethodenRegistrieren();
        }

        #region PrivateMethods

        /// <summary>
        /// Each request has a success event and an error event; every error handler hides the
        /// progress bar and shows a message so the view is never left blocked.
        /// </summary>
        private void WebServiceMethodenRegistrieren()
        {
            // Deletion is two-phase: the server status code is checked first, and only on success
            // is the participant removed locally; the local result goes through the same
            // evaluation, so a failure message can come from either phase.
            _webServiceManager.TeilnehmerWurdeGeloescht += erfolg =>
            {
                // Relies on _ausgewaehlterTeilnehmer still holding the participant passed to
                // TeilnehmerLoeschen, because the server reply carries only a status code.
                if (TeilnehmerWurdeGeloeschtEvaluieren(erfolg))
                {
                    int response = _repositoryTeilnehmer.Loeschen(_ausgewaehlterTeilnehmer);
                    if (TeilnehmerWurdeGeloeschtEvaluieren(response))
                    {
                        // The reload uses the query that leaves out foreign comparison raters, so
                        // a rater imported during the results chain never shows up in this list.
                        _teilnehmerAktiverWettbewerb = _repositoryTeilnehmer.AlleTeilnehmerOhneFremdVergleichsbewerterWettbewerbHolen(_aktiverWettbewerb);
                        _teilnehmerHauptansichtView.TeilnehmerAnzeigen(_teilnehmerAktiverWettbewerb, _aktiverWettbewerb.Abgeschlossen);
                    }
                }
            };
            _webServiceManager.FehlerBeiTeilnehmerLoeschen += fehler =>
            {
                _teilnehmerHauptansichtView.ProgressBarVerstecken();
                _teilnehmerHauptansichtView.NachrichtAnzeigen("Fehler", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                _logger.LogError("Fehler Bei der Anfrage IstWettbewerbFreigegeben Fehler:" + fehler);
            };


            // The boolean reports whether the competition is closed; combined with the navigation
            // flag and the selected type it picks one of four paths.
            _webServiceManager.IstWettbewerbAbgeschlossen += (freigegeben) =>
            {
                if (freigegeben)
                {
                    // Closed and started by selecting a rater: the progress bar is hidden and the
                    // results protocol PDF is built for that participant.
                    if (_vergleichsbewerterNavigationAnfordern && _ausgewaehlterTeilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter)
                    {
                        _teilnehmerHauptansichtView.ProgressBarVerstecken();
                        _vergleichsbewerterNavigationAnfordern = false;                        
                        TierbewertungenErgebnisseAnzeigen(_ausgewaehlterTeilnehmer);
                    }
                    else
                    {
                        // Results request on a closed competition: the closed state is stored
                        // locally before the next server step, and the progress bar stays visible
                        // until a later handler in the chain hides it.
                        _aktiverWettbewerb.Abgeschlossen = true;
                        _repositoryWettbewerb.Aktualisieren(_aktiverWettbewerb);
                        _webServiceManager.VergleichsbewerterAnfordern(_aktiverWettbewerb);
                    }

                }
                else
                {
                    // Not closed yet and started by selecting a rater: the rater is sent to rating
                    // entry so a missing rating can still be added.
                    if (_vergleichsbewerterNavigationAnfordern && _ausgewaehlterTeilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter)
                    {
                        _teilnehmerHauptansichtView.ProgressBarVerstecken();
                        _vergleichsbewerterNavigationAnfordern = false;
                        // ist gesetzt wenn auf Auswertung gedrückt wurde und noch eine Bewertung nachgeholt werden muss
                        if (_ausgewaehlterTeilnehmer.Bewertungsstatus == (int)Bewertungsstatus.Freigegeben)
                        {
                            // Moves a released rater back to in-competition so their ratings can
                            // be edited again; the status is saved before the view switches.
                            _ausgewaehlterTeilnehmer.Bewertungsstatus = (int)Bewertungsstatus.ImWettbewerb;
                        }
                        _repositoryTeilnehmer.Aktualisieren(_ausgewaehlterTeilnehmer);
                        TierbewertungenErfassen(_ausgewaehlterTeilnehmer);
                    }
                    else
                    {
                        // Results were requested, but the server reports the competition as still
                        // open, so there is nothing to import yet.
                        _teilnehmerHauptansichtView.ProgressBarVerstecken();
                        _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Es liegen noch keine Ergebnisse vor. Versuchen Sie es später noch einmal.");
                    }
                    
                }
            };

            _webServiceManager.FehlerBeiIstWettbewerbAbgeschlossenCompleted += fehler =>
            {
                // Cleared here so that a later results request is not mistaken for a rater
                // navigation check.
                _vergleichsbewerterNavigationAnfordern = false;
                _teilnehmerHauptansichtView.ProgressBarVerstecken();
                _teilnehmerHauptansichtView.NachrichtAnzeigen("Fehler", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                _logger.LogError("Fehler Bei der Anfrage IstWettbewerbFreigegeben Fehler:" + fehler);
            };

            // Last step of the results chain; an empty result list is treated as a failure and
            // nothing is stored or evaluated.
            _webServiceManager.VergleichsbewerterErgebnisseVorhanden += vergleichsbewerterErgebnisse =>
            {
                _teilnehmerHauptansichtView.ProgressBarVerstecken();
                if (vergleichsbewerterErgebnisse.Count > 0)
                {
                    try
                    {
                        if (_aktuellerVergleichsbewerter != null)
                        {
                            // A false return ends the handler before evaluation, so the list is
                            // not reloaded from partly stored data.
                            if (!_repositoryTierbewertungen.TierbewertungenMitBewertungseigenschaftenErstellenOderAktualisieren(vergleichsbewerterErgebnisse))
                            {
                                _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                                _logger.LogError("Die Ergebnisse des Vergleichsbewerters konnten nicht in der DB gespeichert werden!");
                                return;                                
                            }
                        }
                        // The list is reloaded only when evaluation reports success. On failure,
                        // or on an exception caught below, the user is told and the list stays as
                        // before.
                        BewertungenAuswerter bewertungenAuswerter = new BewertungenAuswerter(_aktiverWettbewerb, _logger);
                        if (bewertungenAuswerter.ErgebnisseAuswertenMobil())
                        {
                            _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Die Ergebnisse wurden erfolgreich importiert");

                            _teilnehmerAktiverWettbewerb = _repositoryTeilnehmer.AlleTeilnehmerOhneFremdVergleichsbewerterWettbewerbHolen(_aktiverWettbewerb);
                            _teilnehmerHauptansichtView.TeilnehmerAnzeigen(_teilnehmerAktiverWettbewerb, _aktiverWettbewerb.Abgeschlossen);
                        }
                        else
                        {
                            _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                        }
                    }
                    catch (Exception e)
                    {
                        _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                        _logger.LogError("Ein Fehler bei der Auswertung der Ergebnissen"+e.Message);
                    }

                }
                else
                {
                    _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                }
            };
            _webServiceManager.FehlerBeiVergleichsbewerterErgebnisseAnfordern += fehler =>
            {
                _teilnehmerHauptansichtView.ProgressBarVerstecken();
                _teilnehmerHauptansichtView.NachrichtAnzeigen("Fehler", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                _logger.LogError("Fehler Bei der VergleichsbewerterErgebnisseAnfordernFehler:" + fehler);
            };
            // Receives the comparison rater for the competition; a null rater ends the chain here,
            // so no results request is sent.
            _webServiceManager.VergleichsbewerterVorhanden += vergleichsbewerter =>
            {
                if (vergleichsbewerter != null)
                {
                    // The rater is created locally only when no participant with its Id exists
                    // yet, and it is marked as foreign so that the list query leaves it out.
                    if (_repositoryTeilnehmer.IstTeilnehmerMitIdVorhanden(vergleichsbewerter.Id) == null)
                    {
                        vergleichsbewerter.FremdVergleichsbewerter = (int)FremdVergleichsbewerter.JA;
                        _repositoryTeilnehmer.Erstellen(vergleichsbewerter);
                    }

                    _aktuellerVergleichsbewerter = vergleichsbewerter;
                }
                else
                {
                    _teilnehmerHauptansichtView.ProgressBarVerstecken();
                    _teilnehmerHauptansichtView.NachrichtAnzeigen("Ergebnisse anfordern", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                    _logger.LogError("Die Ergebnisse des Vergleichsbewerters konnten nicht in der DB gespeichert werden!");
                    return;
                }
                // Next step of the chain, reached only with a non-null rater; its reply arrives in
                // the VergleichsbewerterErgebnisseVorhanden handler.
                _webServiceManager.VergleichbewerterErgebnisseAnfordern(_aktiverWettbewerb);
            };

            _webServiceManager.FehlerBeiVergleichsbewerterAnfordern += fehler =>
            {
                _teilnehmerHauptansichtView.ProgressBarVerstecken();
                _teilnehmerHauptansichtView.NachrichtAnzeigen("Fehler", "Die Ergebnisse konnten nicht angefordert werden. Versuchen Sie es später noch einmal.");
                _logger.LogError("Fehler Bei der VergleichsbewerterErgebnisseAnfordern Fehler:" + fehler);
            };

        }

        /// <summary>
        /// This and the next two methods share one pattern: reset the view's button, then raise the
        /// navigation event; with no subscriber the null-conditional call does nothing.
        /// </summary>
        private void TeilnehmerErfassen()
        {
            _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true);

            WechselZurTeilnehmerErfassenAngefordert?.Invoke();
        }

        private void TeilnehmerAendern(Teilnehmer teilnehmer)
        {
            _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true);

            WechselZurTeilnehmerAendernAngefordert?.Invoke(teilnehmer);
        }

        private void TierbewertungenErfassen(Teilnehmer teilnehmer)
        {
            _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true);

            WechselZurTierbewertungenAngefordert?.Invoke(teilnehmer);
        }

        /// <summary>
        /// Handler for FragmentInitialisiert, loading region, names and participants, and then
        /// fitting the buttons to the competition state.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            _aktiveRegion = _repositoryRegion.AktiveRegionHolen();
            if (_aktiveRegion == null)
            {
                // Without an active region the view only shows a dialog; its OK callback resets
                // the button, and the list is left empty.
                _teilnehmerHauptansichtView.DialogMitOkAnzeigen(
                    "Warnung",
                    "Es konnte keine aktive Region ermittelt werden, Bitte wählen Sie eine Region erneut!",
                    () => { _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true); });
                return;
            }

            _teilnehmerHauptansichtView.RegionName = _aktiveRegion.Name;
            _teilnehmerHauptansichtView.WettbewerbName = _aktiverWettbewerb.Name;

            // Legt den Demoteilnehmer an falls er nicht vorhanden ist.
            if (!_repositoryTeilnehmer.IstDemoTeilnehmerVorhanden(_aktiverWettbewerb))
            {
                _repositoryTeilnehmer.DemoTeilnehmerErstellen(_aktiverWettbewerb);
            }
            _teilnehmerAktiverWettbewerb = _repositoryTeilnehmer.AlleTeilnehmerOhneFremdVergleichsbewerterWettbewerbHolen(_aktiverWettbewerb);



            // The closed flag is passed so the view can show the list in read-only form for a
            // finished competition.
            _teilnehmerHauptansichtView.TeilnehmerAnzeigen(_teilnehmerAktiverWettbewerb, _aktiverWettbewerb.Abgeschlossen);

            // Passt die Ansicht für Teilnehmererfassung, Wettbewerbsergebnisse und Tierbewertungszurücksetzung  dem Wettbewerbsstatus an
            TeilnehmerAnsichtFuerAktuellesWettbewerbsstatusAnzeigen();
        }

        /// <summary>
        /// The results button is enabled only if the loaded list holds a participant whose ratings
        /// were sent or whose result exists; for example, a list with one in-competition and one
        /// sent participant enables it.
        /// </summary>
        private void TeilnehmerAnsichtFuerAktuellesWettbewerbsstatusAnzeigen()
        {
            if (IstBeendeteWettbewerbVorhanden())
            {
                _teilnehmerHauptansichtView.ErgebnisseAnfordernAktivieren(true);
            }
            else
            {
                _teilnehmerHauptansichtView.ErgebnisseAnfordernAktivieren(false);
            }

            // The competition's closed flag is passed unchanged to NeueButtonZuruecksetzen: true
            // for a closed competition, false otherwise.
            if (_aktiverWettbewerb.Abgeschlossen)
            {
                _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true);

            }
            else
            {
                _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(false);
            }
        }

        /// <summary>
        /// Routes by participant type; a null participant matches no branch, so only the field is
        /// cleared and nothing else happens.
        /// </summary>
        private void TeilnehmerAusgewaehlt(Teilnehmer teilnehmer)
        {
            _ausgewaehlterTeilnehmer = teilnehmer;
            #region Routingbereich

            if (_ausgewaehlterTeilnehmer?.TeilnehmerArt == (int)TeilnehmerArt.Demo)
            {
                BewertungsAnsichtAnzeigen(_ausgewaehlterTeilnehmer);
            }
            else if (_ausgewaehlterTeilnehmer?.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
            {
                // A competitor whose result exists opens the PDF, one still in competition opens
                // rating entry, and any other status only shows a hint to request results first.
                if (_ausgewaehlterTeilnehmer?.Bewertungsstatus == (int)Bewertungsstatus.ErgebnisLiegtVor)
                {
                    PDFErgebnisseAnzeigen(_ausgewaehlterTeilnehmer);
                }
                else if (_ausgewaehlterTeilnehmer?.Bewertungsstatus == (int)Bewertungsstatus.ImWettbewerb)
                {
                    BewertungsAnsichtAnzeigen(_ausgewaehlterTeilnehmer);
                }
                else
                {
                    _teilnehmerHauptansichtView.NachrichtAnzeigen("Info","Bitte zuerst Ergebnisse anfordern!");
                }
            }
            else if (_ausgewaehlterTeilnehmer?.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter)
            {
                // A comparison rater is routed only after a server check of the competition state;
                // the flag tells the reply handler this check came from a selection.
                _vergleichsbewerterNavigationAnfordern = true;
                _teilnehmerHauptansichtView.ProgressBarAnzeigen("Wettbewerbsstatus wird überprüft...");
                _webServiceManager.IstWettbewerbAbgeschlossenAnfordern(_aktiverWettbewerb);
            }

            #endregion
        }

        /// <summary>
        /// Both wrappers reset the button before delegating, so the view is in the same state
        /// whichever route leads there.
        /// </summary>
        private void PDFErgebnisseAnzeigen(Teilnehmer teilnehmer)
        {
            _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true);
            TierbewertungenErgebnisseAnzeigen(teilnehmer);
        }

        private void BewertungsAnsichtAnzeigen(Teilnehmer teilnehmer)
        {
            _teilnehmerHauptansichtView.NeueButtonZuruecksetzen(true);
            TierbewertungenErfassen(teilnehmer);
        }

        /// <summary>
        /// Scans the current list and stops at the first sent participant or the first one with a
        /// result; an empty list gives false.
        /// </summary>
        private bool IstBeendeteWettbewerbVorhanden()
        {
            bool result = false;
            if (_teilnehmerAktiverWettbewerb.Count > 0)
            {
                foreach (Teilnehmer tempTeilnehmer in _teilnehmerAktiverWettbewerb)
                {
                    if ((tempTeilnehmer.Bewertungsstatus == (int)Bewertungsstatus.Versendet) || (tempTeilnehmer.Bewertungsstatus == (int)Bewertungsstatus.ErgebnisLiegtVor))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Resets the demo participant's ratings for the active competition; the user is told only
        /// when the repository reports that something was changed.
        /// </summary>
        private void DemoTeilnehmerZurueckSetzen()
        {
            Teilnehmer demoTeilnehmer = _repositoryTeilnehmer.GebeDemoTeilnehmerFuerWettbewerb(_aktiverWettbewerb);
            bool angepasst = _repositoryTierbewertungen.DemoBewertungenZuruecksetzen(_aktiverWettbewerb, demoTeilnehmer);
            if (angepasst)
            {
                _teilnehmerHauptansichtView.NachrichtAnzeigen("Achtung", "Die Bewertungen des Demoteilnehmer wurden zurückgesetzt.");
            }
        }

        /// <summary>
        /// The participant is kept in the field because the delete reply carries only a status
        /// code; local removal happens in the reply handler, not here.
        /// </summary>
        private void TeilnehmerLoeschen(Teilnehmer teilnehmer)
        {
            _ausgewaehlterTeilnehmer = teilnehmer;
            _teilnehmerHauptansichtView.ProgressBarAnzeigen("Teilnehmer auf dem Server loeschen...");
            _webServiceManager.TeilnehmerLoeschen(teilnehmer, _aktiverWettbewerb);

        }

        /// <summary>
        /// Builds the results protocol from the participant's ratings next to the comparison
        /// rater's ratings for the same competition.
        /// </summary>
        private void TierbewertungenErgebnisseAnzeigen(Teilnehmer teilnehmer)
        {
            Teilnehmer vergleichsbewerter = _repositoryTeilnehmer.GebeVergleichbewerter(_aktiverWettbewerb);
            List<Tierbewertung> tempTeilnehmerTierbewertungen = _repositoryTierbewertungen.GebeAlleTierbewertungenFuerTeilnehmer(teilnehmer, _aktiverWettbewerb);
            List<Tierbewertung> tempVergleichsbewerterTierbewertungen = _repositoryTierbewertungen.GebeAlleTierbewertungenFuerTeilnehmer(vergleichsbewerter, _aktiverWettbewerb);
            string pdfDatei = _teilnehmerHauptansichtView.ErgebnisprotokollErstellen(teilnehmer, _aktiverWettbewerb, tempTeilnehmerTierbewertungen,
                tempVergleichsbewerterTierbewertungen);
            // The view returns the PDF path, and an empty string means the protocol could not be
            // created; the file is opened only after the user confirms the dialog.
            if (pdfDatei.Length > 0)
            {
                _teilnehmerHauptansichtView.DialogMitOkAnzeigen("Auswertung", "Ihre Auswertung-PDF wird auf dem Gerät unter folgendem Verzeichniss gepeichert: " + pdfDatei,
                    () => { _teilnehmerHauptansichtView.OpenPdfFile(pdfDatei); });
            }
            else
            {
                _teilnehmerHauptansichtView.NachrichtAnzeigen("Warnung", "Ergebnisprotokoll konnte nicht erstellt werden!");
            }
        }

        #region Helper/Routing Methods

        /// <summary>
        /// Starts the results chain without setting the navigation flag, so the closed-status reply
        /// takes the results path.
        /// </summary>
        private void WettbewerbsAuswertungenAnfordern()
        {
            _teilnehmerHauptansichtView.ProgressBarAnzeigen("Ergebnisse anfordern...");
            _webServiceManager.IstWettbewerbAbgeschlossenAnfordern(_aktiverWettbewerb);
        }

        /// <summary>
        /// Evaluiert die Response des TeilnehmerLoeschen Aufrufes
        /// </summary>
        private bool TeilnehmerWurdeGeloeschtEvaluieren(int erfolg)
        {
            _teilnehmerHauptansichtView.ProgressBarVerstecken();
            bool result = false;
            switch (erfolg)
            {
                    // Teilnehmer wurde nicht in der DB gefunden
                case (int)Model.Entity.TeilnehmerLoeschen.TeilnehmerWurdeNichtGefunden:
                    _teilnehmerHauptansichtView.NachrichtAnzeigen("Fehler",
                        $"Teilnehmer {_ausgewaehlterTeilnehmer.Nachname} wurde in der Datenbank nicht gefunden!");
                    break;
                    // Teilnehmer Löschung war nicht erfolgreich
                case (int)Model.Entity.TeilnehmerLoeschen.TeilnehmerKonnteNichtGeloeschtWerden:
                    _teilnehmerHauptansichtView.NachrichtAnzeigen("Fehler",
                        $"Beim löschen des Teilnehmers{_ausgewaehlterTeilnehmer.Nachname} ist ein Fehler aufgetreten!");
                    break;
                    // Teilnehmer wurde erfolgreich gelöscht
                case (int)Model.Entity.TeilnehmerLoeschen.TeilnehmerWurdeGeloescht:
                    result = true;
                    break;
            }
            return result;
        }

        #endregion

        #endregion
    }
}
