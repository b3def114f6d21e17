/*
 * Drives the screen that lists one participant's animal rating sheets for the active competition,
 * and relays that screen's button events to the rating repository and a web service. When the view
 * reports it is initialised, the presenter loads the active region and its competition. On a first
 * visit it creates and stores blank sheets according to the participant kind and age group, then
 * hands the list to the view. Sending runs as a chain of web service callbacks: a check whether
 * the competition is closed, the upload of the sheets, then device registration, after which the
 * main participant view is requested. A comparison rater can instead release the competition
 * through the server. Region and competition live in fields that most methods read, and these
 * methods expect DefaultWerteSetzen to have filled them first.
 */
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Model.Repository.Interfaces;
using WettbewerbPortable.Core.Model.Repository.Sqlite;
using WettbewerbPortable.Core.Webservice;
using WettbewerbPortable.Core.Ansichten;


namespace WettbewerbPortable.Core.Presenter
{
    /// <summary>
    /// Inherits from PresenterBase, which supplies the _logger used by the web service handlers;
    /// the name string passed in the constructor goes to that base.
    /// </summary>
    public class PresenterTierBewertungHauptansicht : PresenterBase
    {
        /// <summary>
        /// Raised when the view asks to open one sheet; it carries the sheet together with the
        /// participant given to the constructor.
        /// </summary>
        public event Action<Tierbewertung, Teilnehmer> BewertungFuerTierStartenAngefordert;

        /// <summary>
        /// Raised with the active competition whenever the presenter leaves this screen: on
        /// interrupting, after a release, or after device registration whether it succeeded or
        /// failed.
        /// </summary>
        public event Action<Wettbewerb> HauptTeilnehmerAnsichtAngefordert;

        /// <summary>
        /// Filled only in DefaultWerteSetzen from the repository's active region, so it stays null
        /// until the view reports initialisation; sheet creation and device registration read its
        /// number and name.
        /// </summary>
        private Region _aktiveRegion;

        /// <summary>
        /// Participant whose sheets are shown; its kind selects the view mode and sheet layout, and
        /// its Bewertungsstatus is changed and saved after an upload or a release.
        /// </summary>
        private readonly Teilnehmer _aktiverTeilnehmer;

        /// <summary>
        /// Competition of the active region, loaded right after the region. Its tier flags, age
        /// limit and animal count decide which sheets are created, and its Abgeschlossen flag is
        /// set and persisted when the server reports the competition closed or released.
        /// </summary>
        private Wettbewerb _aktiveWettbewerb;

        private readonly IViewTierBewertungHauptansicht _fragmentTierBewertungHauptansicht;

        private readonly IRegionRepository _regionRepository;

        private readonly ITeilnehmerRepository _teilnehmerRepository;

        private readonly ITierbewertungRepository _tierBewertungRepository;

        /// <summary>
        /// Server requests are answered through the events subscribed in
        /// WebServiceMethodenRegistrieren, whose handlers also hide the progress bar shown before
        /// each request.
        /// </summary>
        private readonly WebServiceManager _webServiceManager;

        private readonly IWettbewerbRepository _wettbewerbRepository;

        

        /// <summary>
        /// Creates its own SQLite repositories and web service manager and subscribes to the view's
        /// events and the web service's result events. No data is loaded here; loading waits for
        /// FragmentInitialisiert.
        /// </summary>
        public PresenterTierBewertungHauptansicht(
            IViewTierBewertungHauptansicht fragmentTierBewertungHauptansicht,
            Teilnehmer teilnehmer)

            :base("PresenterTierBewertungHauptansicht")
        {
            _aktiverTeilnehmer = teilnehmer;
            _wettbewerbRepository = new WettbewerbeRepositorySqlite();
            _regionRepository = new RegionRepositorySqlite();
            _tierBewertungRepository = new TierbewertungRepositorySqlite();
            _teilnehmerRepository = new TeilnehmerRepositorySqlite();
            _webServiceManager = new WebServiceManager();

         
            _fragmentTierBewertungHauptansicht = fragmentTierBewertungHauptansicht;
            // Forwards to BewertungFuerTierStarten, which raises the public event with the active
            // participant added.
            _fragmentTierBewertungHauptansicht.BewertungFuerTierAngefordert += tierbewertung =>
            {
                BewertungFuerTierStarten(tierbewertung);
            };

            _fragmentTierBewertungHauptansicht.VergleichbewerterFreigabeAngefordert +=
              WettbewerbFreigebenAngefordert;

            _fragmentTierBewertungHauptansicht.VergleichbewerterSendetBewertungenAngefordert +=
                VergleichbewerterErgebnisseSenden;

            _fragmentTierBewertungHauptansicht.VergleichsbewerterUnterbrichtBewertungAngefordert +=
                VergleichbewerterBewertungUnterbrechen;

            _fragmentTierBewertungHauptansicht.WettbewerberBewertungBeendenAngefordert +=
                WettbewerberBewertungBeenden;

            _fragmentTierBewertungHauptansicht.WettbewerberBewertungUnterbrechenAngefordert +=
                WettbewerberBewertungUnterbrechen;
            
            _fragmentTierBewertungHauptansicht.HauptTeilnehmerAnsichtAngefordert +=
                WechselZurHauptTeilnehmerAnsicht;

            // Loading is deferred to this event, so nothing appears until the view raises it after
            // construction.
            _fragmentTierBewertungHauptansicht.FragmentInitialisiert += DefaultWerteSetzen;
            // Handlers are attached once, here, so that replies to every request made from this
            // screen find a listener.
            WebServiceMethodenRegistrieren();
        }



        public Teilnehmer Teilnehmer { get; set; }

        /// <summary>
        /// Creates sheets for older competitors, one per tier flag set in WettbewerbTiereAlt and
        /// numbered by tier. For example, flags 1, 3 and 5 give three sheets numbered 1, 3 and 5,
        /// with the gaps kept.
        /// </summary>
        private void BewertungenAltersKategorieAlt(List<Tierbewertung> tierListe)
        {
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier1)
            {
                TierBewertungGenerieren(tierListe, 1);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier2)
            {
                TierBewertungGenerieren(tierListe, 2);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier3)
            {
                TierBewertungGenerieren(tierListe, 3);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier4)
            {
                TierBewertungGenerieren(tierListe, 4);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier5)
            {
                TierBewertungGenerieren(tierListe, 5);
            }
        }

        /// <summary>
        /// Same as the older-group variant but reads WettbewerbTiereJung; used only for competitors
        /// that IstAlterkategorieJung judges young.
        /// </summary>
        private void BewertungenAltersKategorieJung(List<Tierbewertung> tierListe)
        {
            if (_aktiveWettbewerb.WettbewerbTiereJung.Tier1)
            {
                TierBewertungGenerieren(tierListe, 1);
            }
            if (_aktiveWettbewerb.WettbewerbTiereJung.Tier2)
            {
                TierBewertungGenerieren(tierListe, 2);
            }
            if (_aktiveWettbewerb.WettbewerbTiereJung.Tier3)
            {
                TierBewertungGenerieren(tierListe, 3);
            }
            if (_aktiveWettbewerb.WettbewerbTiereJung.Tier4)
            {
                TierBewertungGenerieren(tierListe, 4);
            }
            if (_aktiveWettbewerb.WettbewerbTiereJung.Tier5)
            {
                TierBewertungGenerieren(tierListe, 5);
            }
        }

        /// <summary>
        /// Builds one empty sheet with a fresh GUID id that links participant, competition, region
        /// number and animal number. It appends the sheet to the caller's list for display and
        /// stores it at once without rating properties, so a later visit finds it through
        /// SindBewertungenVorhanden instead of creating it again.
        /// </summary>
        private void TierBewertungGenerieren(List<Tierbewertung> tierListe, int tiernummer)
        {
            var tierbewertung = new Tierbewertung
            {
                Id = Guid.NewGuid().ToString(),
                TeilnehmerId = _aktiverTeilnehmer.Id,
                WettbewerbId = _aktiveWettbewerb.Id,
                Regionnummer = _aktiveRegion.Nummer,
                Tiernummer = tiernummer,
                TeilnehmerArt = _aktiverTeilnehmer.TeilnehmerArt
            };
            tierListe.Add(tierbewertung);
            _tierBewertungRepository.TierbewertungOhneBewertungseigenschaftenSpeichern(tierbewertung);
        }

        /// <summary>
        /// Creates sheets numbered 1 up to the given count, so a count of 3 yields sheets 1, 2 and
        /// 3; zero or a negative count creates none.
        /// </summary>
        private void BewertungenAnzahlTiere(List<Tierbewertung> tierListe, int anzahlTiereFuerTeilnehmer)
        {
            if (anzahlTiereFuerTeilnehmer > 0)
            {
                for (var tiernummer = 1; tiernummer <= anzahlTiereFuerTeilnehmer; tiernummer++)
                {
                    TierBewertungGenerieren(tierListe, tiernummer);
                }
            }
        }

        /// <summary>
        /// Runs after the user confirms sending. Only when every stored sheet has all totals filled
        /// does it ask the server whether the competition is closed; the upload itself starts in
        /// the IstWettbewerbAbgeschlossen handler. With an incomplete sheet nothing happens and no
        /// message appears.
        /// </summary>
        private void BewertungenSendenAusfuehren()
        {
            if (SindBewertungenVollstaendig())
            {
                _fragmentTierBewertungHauptansicht.ProgressBarAnzeigen("Bewertungen senden anfordern...");
                _webServiceManager.IstWettbewerbAbgeschlossenAnfordern(_aktiveWettbewerb);
            }
        }

        /// <summary>
        /// Sends the device serial number with region and competition details after a successful
        /// upload; the reply arrives in GeraetRegistriert, which then leaves this screen.
        /// </summary>
        private void MobilesGeraetAnmelden()
        {
            // The breed id stored on the competition is turned into its display name through
            // RassenAttributZugriff.
            var anmeldung = new Anmeldung
            {
                Seriennummer = _fragmentTierBewertungHauptansicht.SerienNummerDesGeraetes,
                Regionnummer = _aktiveRegion.Nummer,
                Regionname = _aktiveRegion.Name,
                Wettbewerbsname = _aktiveWettbewerb.Name,
                Ort = _aktiveWettbewerb.Ort,
                Datum = _aktiveWettbewerb.Datum,
                Rassenname = RassenAttributZugriff.RassenAttributeByIdHolen(_aktiveWettbewerb.Rasse).Name
            };
            _fragmentTierBewertungHauptansicht.ProgressBarAnzeigen("Wettbewerbsdaten werden übetragen...");
            _webServiceManager.GeraetRegistrieren(anmeldung);
        }

        private void BewertungFuerTierStarten(Tierbewertung tierbewertung)
        {
            BewertungFuerTierStartenAngefordert?.Invoke(tierbewertung, _aktiverTeilnehmer);
        }

        /// <summary>
        /// Entry point of loading, called when the view reports it is initialised. The competition
        /// is looked up only if a region exists; if either is missing, an error message is shown
        /// and the view stays empty. Otherwise the view mode is set before the sheets are created
        /// and listed.
        /// </summary>
        private void DefaultWerteSetzen()
        {
            _aktiveRegion = _regionRepository.AktiveRegionHolen();
            _aktiveWettbewerb = _aktiveRegion != null ? _wettbewerbRepository.AktiverWettbewerbFuerRegion(_aktiveRegion.Nummer) : null;
            if (_aktiveRegion == null || _aktiveWettbewerb == null)
            {
                _fragmentTierBewertungHauptansicht.NachrichtAnzeigen("Fehler", "Bei Laden der Teilnehmerdaten ist ein Fehler aufgetreten!");
                return;
            }

            TierbewertungenAnsichtVorbereiten();
            _fragmentTierBewertungHauptansicht.TeilnehmerName = _aktiverTeilnehmer.Vorname + " " + _aktiverTeilnehmer.Nachname;
            // The stored status number is mapped to its display name through
            // BewertungsstatusAttributeZugriff.
            _fragmentTierBewertungHauptansicht.BewertungsStatus = BewertungsstatusAttributeZugriff.BewertungsstatusAttributeByIdHolen(_aktiverTeilnehmer.Bewertungsstatus).Name;
            TiereBewertungenFuerTeilnehmerAnzeigen();
        }

        private void TierbewertungenAnsichtVorbereiten()
        {
            // Completeness is checked before any sheets are generated in
            // TiereBewertungenFuerTeilnehmerAnzeigen. On the first visit it is therefore always
            // false.
            var alleBewertungenFuerTeilnehmerVorhanden = SindBewertungenVollstaendig();
            // Demo participants get a fixed view mode that depends on neither completeness nor
            // status.
            if (_aktiverTeilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Demo)
            {
                _fragmentTierBewertungHauptansicht.DemoBewertungAnsichtAktivieren();
                return;
            }
            if (_aktiverTeilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Vergleichsbewerter)
            {
                // The start flag is true once the results have been sent or released; any other
                // status gives false.
                var startVisibility = _aktiverTeilnehmer.Bewertungsstatus == (int)Bewertungsstatus.Versendet
                    || _aktiverTeilnehmer.Bewertungsstatus == (int)Bewertungsstatus.Freigegeben;
                _fragmentTierBewertungHauptansicht.VergleichsbewerterAnsichtAktivieren(
                    alleBewertungenFuerTeilnehmerVorhanden,
                    startVisibility);
                return;
            }
            // A participant of any other kind gets no view mode at all.
            if (_aktiverTeilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
            {
                // Finishing is offered only if every sheet is complete and the results have not
                // been sent yet. A successful upload sets the status to Versendet, so the control
                // stays off on later visits.
                var endeBewertungActive = alleBewertungenFuerTeilnehmerVorhanden
                                          && _aktiverTeilnehmer.Bewertungsstatus != (int)Bewertungsstatus.Versendet;
                _fragmentTierBewertungHauptansicht.WettbewerberAnsichtAktivieren(
                    endeBewertungActive);
            }
        }

        /// <summary>
        /// Compares calendar years only and ignores month and day. With Altersgrenze 25, a year
        /// difference of 24 or 25 counts as young and 26 counts as old.
        /// </summary>
        private bool IstAlterkategorieJung()
        {
            if (DateTime.Now.Year - _aktiverTeilnehmer.Geburtsdatum.Year <= _aktiveWettbewerb.Altersgrenze)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads all stored sheets of the participant for the active competition. The ref list is
        /// replaced only when at least one sheet exists; otherwise it stays as the caller created
        /// it, so the caller can fill it with new sheets.
        /// </summary>
        private bool SindBewertungenVorhanden(ref List<Tierbewertung> tierListe)
        {
            var bewertungen = _tierBewertungRepository.GebeAlleTierbewertungenFuerTeilnehmer(_aktiverTeilnehmer, _aktiveWettbewerb);
            if (bewertungen.Count > 0)
            {
                tierListe = bewertungen;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A sheet counts as complete only if its four partial totals and its overall grade are all
        /// above zero. A single zero or negative value in any sheet makes the whole set incomplete,
        /// and having no stored sheets also yields false.
        /// </summary>
        private bool SindBewertungenVollstaendig()
        {
            var bewertungen = new List<Tierbewertung>();

            if (!SindBewertungenVorhanden(ref bewertungen))
            {
                return false;
            }

            foreach(var bewertung in bewertungen)
            {
                if (bewertung.GesamtEuter <= 0 ||
                   bewertung.GesamtFundament <= 0 ||
                   bewertung.GesamtKoerper <= 0 ||
                   bewertung.GesamtMilchtyp <= 0 ||
                   bewertung.Gesamtnote <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Without age groups a comparison rater gets AnzahlTiere numbered sheets; otherwise one
        /// sheet per tier enabled in the old or the young group.
        /// </summary>
        private void TierbewertungenFuerVergleichbewerter(List<Tierbewertung> tierListe)
        {
            if (_aktiveWettbewerb.AltersGruppeOhne)
            {
                BewertungenAnzahlTiere(tierListe, _aktiveWettbewerb.AnzahlTiere);
                return;
            }

            BewertungenAltersKategorieJungAlt(tierListe);
            
        }

        /// <summary>
        /// Builds the union of both tier sets, each tier at most once. For example, tier 2 enabled
        /// only for the young and tier 4 only for the old give sheets 2 and 4.
        /// </summary>
        private void BewertungenAltersKategorieJungAlt(List<Tierbewertung> tierListe)
        {
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier1 || _aktiveWettbewerb.WettbewerbTiereJung.Tier1)
            {
                TierBewertungGenerieren(tierListe, 1);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier2 || _aktiveWettbewerb.WettbewerbTiereJung.Tier2)
            {
                TierBewertungGenerieren(tierListe, 2);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier3 || _aktiveWettbewerb.WettbewerbTiereJung.Tier3)
            {
                TierBewertungGenerieren(tierListe, 3);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier4 || _aktiveWettbewerb.WettbewerbTiereJung.Tier4)
            {
                TierBewertungGenerieren(tierListe, 4);
            }
            if (_aktiveWettbewerb.WettbewerbTiereAlt.Tier5 || _aktiveWettbewerb.WettbewerbTiereJung.Tier5)
            {
                TierBewertungGenerieren(tierListe, 5);
            }
        }

        /// <summary>
        /// A competitor gets AnzahlTiere sheets when the competition has no age groups; otherwise
        /// the tiers of exactly one group, chosen by birth year.
        /// </summary>
        private void TierbewertungenFuerWettbewerber(List<Tierbewertung> tierListe)
        {
            if (_aktiveWettbewerb.AltersGruppeOhne)
            {
                BewertungenAnzahlTiere(tierListe, _aktiveWettbewerb.AnzahlTiere);
                return;
            }

            if (IstAlterkategorieJung())
            {
                BewertungenAltersKategorieJung(tierListe);
                return;
            }

            BewertungenAltersKategorieAlt(tierListe);
        }

        /// <summary>
        /// Shows the stored sheets if any exist; otherwise it creates them according to the
        /// participant kind, with Demo always getting three. For any other kind the list stays
        /// empty. The same list object is filled by the generators and then passed to the view.
        /// </summary>
        private void TiereBewertungenFuerTeilnehmerAnzeigen()
        {
            var savedBewertungen = new List<Tierbewertung>();

            switch (_aktiverTeilnehmer.TeilnehmerArt)
            {
                case (int)TeilnehmerArt.Demo:
                    if (!SindBewertungenVorhanden(ref savedBewertungen))
                    {
                        BewertungenAnzahlTiere(savedBewertungen, 3);
                    }
                    break;
                case (int)TeilnehmerArt.Vergleichsbewerter:
                    if (!SindBewertungenVorhanden(ref savedBewertungen))
                    {
                        TierbewertungenFuerVergleichbewerter(savedBewertungen);
                    }
                    break;
                case (int)TeilnehmerArt.Wettbewerber:
                    if (!SindBewertungenVorhanden(ref savedBewertungen))
                    {
                        TierbewertungenFuerWettbewerber(savedBewertungen);
                    }

                    break;
            }
            _fragmentTierBewertungHauptansicht.TiereAnzeigen(savedBewertungen);
        }

        /// <summary>
        /// Leaves without any check or saving; sheets already stored stay in the repository.
        /// </summary>
        private void VergleichbewerterBewertungUnterbrechen()
        {
            HauptTeilnehmerAnsichtAngefordert?.Invoke(_aktiveWettbewerb);
        }

        /// <summary>
        /// Asks for confirmation first; only the yes answer continues into
        /// BewertungenSendenAusfuehren, the same path a competitor uses.
        /// </summary>
        private void VergleichbewerterErgebnisseSenden()
        {
            _fragmentTierBewertungHauptansicht.DialogJaNeinAnzeigen(
                   "Ergebnisse beenden",
                   "Wollen Sie Ihre Bewertungen an den Server senden ?",
                   BewertungenSendenAusfuehren,
                   null);
        }

        /// <summary>
        /// Connects the web service's result and error events, which together form the chain of
        /// closed-check, upload and device registration. Each handler hides the progress bar shown
        /// before its request.
        /// </summary>
        private void WebServiceMethodenRegistrieren()
        {
            _webServiceManager.IstWettbewerbAbgeschlossen += result =>
            {
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                if (result)
                {
                    _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                    _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                        "Übertragung nicht möglich",
                        "Der Wettbewerb ist bereits beendet.");

                    // Marks the competition closed locally and persists it, so the local copy
                    // matches the server; no sheets are sent.
                    _aktiveWettbewerb.Abgeschlossen = true;
                    _wettbewerbRepository.Aktualisieren(_aktiveWettbewerb);

                    return;
                }
                // Sheets are reloaded from the repository rather than taken from the view. With no
                // stored sheets nothing is sent and no further message is shown.
                var bewertungen = new List<Tierbewertung>();
                if (SindBewertungenVorhanden(ref bewertungen))
                {
                    _fragmentTierBewertungHauptansicht.ProgressBarAnzeigen("Bewertungen werden zum Server übertragen...");
                    _webServiceManager.TierbewertungenErstellen(bewertungen);
                }
            };

            // If the closed-check fails, nothing is sent and the participant's status stays as it
            // was.
            _webServiceManager.FehlerBeiIstWettbewerbAbgeschlossenCompleted += fehler =>
            {
                _logger.LogError(fehler);
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                                    "Fehler",
                                    "Es konnte nicht ermittelt werden, ob der Wettbewerb noch aktiv ist. Bitte melden Sie sich bei der Organisationsleitung");
            };

            _webServiceManager.TierbewertungenWurdenErstellt += result =>
            {
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                if (result)
                {
                    if (_aktiverTeilnehmer.TeilnehmerArt == (int)TeilnehmerArt.Wettbewerber)
                    {
                        _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                          "Übertragung abgeschlossen",
                          "Ihre Bewertungen wurden zum Server übertragen. Der Wettbewerb ist damit für Sie beendet");
                    }
                    else
                    {
                        _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                           "Übertragung abgeschlossen",
                           "Ihre Bewertungen wurden zum Server übertragen.");
                    }

                    // Status Versendet is saved before registration, so on a later visit the
                    // finish control stays disabled for a competitor; the registration result does
                    // not change it.
                    _aktiverTeilnehmer.Bewertungsstatus = (int)Bewertungsstatus.Versendet;
                    _teilnehmerRepository.Aktualisieren(_aktiverTeilnehmer);

                    // Registration happens only after a successful upload, and its callbacks are
                    // what finally request the main participant view.
                    MobilesGeraetAnmelden();

                    return;
                }
                _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                 "Fehler",
                 "Ihre Bewertungen konnten nicht zum Server übertragen werden. Versuchen Sie es später noch einmal");
            };

            // On an upload error the status stays unchanged, so sending can be tried again later.
            _webServiceManager.FehlerBeiTierbewertungenWurdenErstellt += fehler =>
            {
                _logger.LogError(fehler);
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                 "Fehler",
                 "Ihre Bewertungen konnten nicht zum Server übertragen werden. Versuchen Sie es später noch einmal");
            };

            // Handles the server's answer to a release request as a WettbewerbFreigeben value.
            // Only Freigegeben changes local state. BereitsFreigegeben leaves the stored data
            // untouched but still returns to the main view, and Fehler keeps the user here to
            // retry. Any other value only hides the progress bar.
            _webServiceManager.WettbewerbWurdeFreigegeben += result =>
            {
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                switch (result)
                {
                    case (int)WettbewerbFreigeben.Freigegeben:
                        _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                            "Freigabe",
                            "Die Ergebnisse des Vergleichsbewerters erfolgreich freigegeben!");

                        _aktiverTeilnehmer.Bewertungsstatus = (int)Bewertungsstatus.Freigegeben;
                        _teilnehmerRepository.Aktualisieren(_aktiverTeilnehmer);

                        _aktiveWettbewerb.Abgeschlossen = true;
                        _wettbewerbRepository.Aktualisieren(_aktiveWettbewerb);

                        WechselZurHauptTeilnehmerAnsicht();

                        break;
                    case (int)WettbewerbFreigeben.BereitsFreigegeben:
                        _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                            "Freigabe",
                            "Die Freigabe konnte nicht übermittelt werden. Aktueller Wettbewerb ist bereits freigegeben. Wenden Sie sich bitte an Administrator!");
                        WechselZurHauptTeilnehmerAnsicht();
                        break;
                    case (int)WettbewerbFreigeben.Fehler:
                        _fragmentTierBewertungHauptansicht.NachrichtAnzeigen("Fehler", "Die Freigabe konnte nicht übermittelt werden. Versuchen Sie es noch einmal!");
                        break;
                }
            };

            _webServiceManager.FehlerBeiWettbewerbFreigebenAufgetreten += fehler =>
            {
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                _fragmentTierBewertungHauptansicht.NachrichtAnzeigen(
                           "Fehler",
                           "Die Freigabe konnte nicht übermittelt werden. Versuchen Sie es noch einmal!");
                _logger.LogError("Fehler bei Wettbewerb freigeben:"+fehler);
            };

            // The main view is requested whatever the outcome; a failed registration is only
            // logged and the user is not told.
            _webServiceManager.GeraetRegistriert += result =>
            {
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                if (result)
                {
                    _logger.LogDebug("Geraet wurde ergolreich Registriert");
                } else
                {
                    _logger.LogError("Ein Fehler bei der Registrierung des Geraetes ist aufgetreten");
                }
                HauptTeilnehmerAnsichtAngefordert?.Invoke(_aktiveWettbewerb);
            };

            // An error during registration is handled like a failed registration: it is logged,
            // then the main view is requested.
            _webServiceManager.FehlerBeiRegistrierungAufgetreten += fehler =>
            {
                _fragmentTierBewertungHauptansicht.ProgressBarVerstecken();
                _logger.LogError("Fehler bei Registrierung des Gerätes:"+fehler);
                HauptTeilnehmerAnsichtAngefordert?.Invoke(_aktiveWettbewerb);
            };
            
        }

        /// <summary>
        /// Closes the keyboard of the focused input field before asking to leave; used for the
        /// view's own request and after a release.
        /// </summary>
        private void WechselZurHauptTeilnehmerAnsicht()
        {
            _fragmentTierBewertungHauptansicht.TastaturFuerFokusiertesEditTextSchliessen();
            HauptTeilnehmerAnsichtAngefordert?.Invoke(_aktiveWettbewerb);
        }

        /// <summary>
        /// Competitor's finish path: the keyboard is closed, then a yes/no dialog appears whose yes
        /// answer runs BewertungenSendenAusfuehren and whose no answer does nothing.
        /// </summary>
        private void WettbewerberBewertungBeenden()
        {
            _fragmentTierBewertungHauptansicht.TastaturFuerFokusiertesEditTextSchliessen();
            _fragmentTierBewertungHauptansicht.DialogJaNeinAnzeigen(
                   "Wettbewerb beenden",
                   "Wollen Sie den Wettbewerb beenden\nund Ihre Bewertungen senden ?",
                   BewertungenSendenAusfuehren,
                   null);
        }

        /// <summary>
        /// Leaves the screen like the comparison rater's interrupt, but closes the keyboard first.
        /// </summary>
        private void WettbewerberBewertungUnterbrechen()
        {
            _fragmentTierBewertungHauptansicht.TastaturFuerFokusiertesEditTextSchliessen();
            HauptTeilnehmerAnsichtAngefordert?.Invoke(_aktiveWettbewerb);
        }

        /// <summary>
        /// Asks the comparison rater to confirm the release. On yes, a progress bar is shown and
        /// the request is sent; the outcome is handled in WettbewerbWurdeFreigegeben or
        /// FehlerBeiWettbewerbFreigebenAufgetreten. The no callback does nothing.
        /// </summary>
        private void WettbewerbFreigebenAngefordert()
        {
            _fragmentTierBewertungHauptansicht.DialogJaNeinAnzeigen(
                 "Freigabe",
                 "Die Ergebnisse des Vergleichsbewerters wirklich freigeben?",
                 () =>
                 {
                     _fragmentTierBewertungHauptansicht.ProgressBarAnzeigen("Ergebnisse werden freigegeben...");
                     _webServiceManager.WettbewerbFreigeben(_aktiveWettbewerb);
                 },
                () =>
                {
                });
        }
    }
}
