/*
 * Boots the Android side and does all navigation between screens. OnCreate points the logger
 * factory and the database path at the app's personal folder. It creates the schema only if the
 * database file was missing at launch, then initialises the database and hands control to
 * PresenterMain, which calls back through the IViewMain methods. Each private ...Anzeigen method
 * builds a new fragment and presenter pair, subscribes their request events to other ...Anzeigen
 * methods, and swaps the fragment into fragment_container. The whole screen flow is therefore the
 * set of event subscriptions in this class.
 */
using System.IO;

using Android.App;
using Android.OS;

using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Presenter;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Droid.DroidCoreHelpers;
using WettbewerbPortable.Droid.Views;

namespace WettbewerbPortable.Droid
{
    /// <summary>
    /// Starts the app: logger, database and PresenterMain. Each view is created here with its
    /// presenter, whose navigation events are joined to the next view.
    /// </summary>
    [Activity(Label = "WettbewerbPortable", MainLauncher = true)]
    public class MainActivity : Activity, IViewMain
    {
        #region Standard-Methoden
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            // Both the log directory and the database file live under this per-app folder.
            var verzeichnis = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Set before any other setup step, so code that runs afterwards already finds a logger
            // factory.
            PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik = new DroidLoggerFabrik(Path.Combine(verzeichnis, "Logs"));

            var datenbank = Path.Combine(verzeichnis, "wettbewerb.db3");
            // Checked before DatenbankManager is created or used, so the result reflects the state
            // at launch.
            var neueDatenbank = !File.Exists(datenbank);
            // The connection string is just the file path, and it is set before the manager below
            // is created.
            PlattformAuswahlSingleton.Instance.ConnectionString = datenbank;
            var datenbankManager = new DatenbankManager();
            if (neueDatenbank)
            {
                // Runs only for a freshly missing file; an existing database is used as is.
                // Deleting the file therefore leads to a new schema on the next start.
                datenbankManager.DatenbankErstellenQuery();
            }
            // Runs on every start, after the optional creation step.
            datenbankManager.InitDatabase();

            // From here PresenterMain drives the first screen through the IViewMain methods below.
            // The presenter instance is not stored in this class.
            new PresenterMain(this).Initialisieren();
        }
        #endregion

        #region IViewMain
        public void AnwendungBeenden()
        {
            // Fragments request this through their AnwendungBeendenAngefordert events, which are
            // wired below.
            Finish();
        }

        /// <summary>
        /// Delegates to whatever fragment is in the container. If there is none, or it is not a
        /// StandardFragment, the ?. makes this do nothing.
        /// </summary>
        public void AnwendungsinformationenAnzeigen()
        {
            (FragmentManager.FindFragmentById(Resource.Id.fragment_container) as StandardFragment)?.DialogInfoAnzeigen();
        }

        /// <summary>
        /// The region selection is the start screen.
        /// </summary>
        public void StandardAnsichtLaden()
        {
            RegionenAuswahlAnzeigen();
        }
        #endregion

        #region Ansichten
        private void FragmentAnzeigen(Fragment fragment)
        {
            // No back stack entry is added, so returning to an earlier screen happens only through
            // the events wired below.
            FragmentManager.BeginTransaction().Replace(Resource.Id.fragment_container, fragment).Commit();
        }

        private void RegionenAuswahlAnzeigen()
        {
            var fragment = new FragmentRegionenAuswahl();
            var presenter = new PresenterRegionenAuswahl(fragment);
            presenter.FragmentAnmeldungAngefordert += AnmeldungAnzeigen;
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }

        private void AnmeldungAnzeigen()
        {
            var fragment = new FragmentAnmeldung();
            var presenter = new PresenterAnmeldung(fragment);
            presenter.FragmentRegionenAngefordert += RegionenAuswahlAnzeigen;
            presenter.FragmentAdministratorAngefordert += AdministratorHauptansichtAnzeigen;
            presenter.FragmentWettbewerbeAuswahlAngefordert += WettbewerbeAuswahlAnzeigen;
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }

        private void AdministratorHauptansichtAnzeigen()
        {
            // Only this fragment also receives the activity in its constructor.
            var fragment = new FragmentAdministratorHauptansicht(this);
            var presenter = new PresenterAdministratorHauptansicht(fragment);
            presenter.RegionenAuswahlAnsichtAngefordert += RegionenAuswahlAnzeigen;
            // All three form requests go to one method and differ only in BearbeitungsModus. Neu
            // passes no contest; Aktualisieren and Ansehen pass the contest w from the presenter's
            // event.
            presenter.FragmentNeuenWettbewerbErfassenAngefordert += () => WettbewerbFormularAnzeigen(BearbeitungsModus.Neu, null);
            presenter.FragmentNeuenWettbewerbAendernAngefordert += w => WettbewerbFormularAnzeigen(BearbeitungsModus.Aktualisieren, w);
            presenter.FragmentNeuenWettbewerbAnzeigenAngefordert += w => WettbewerbFormularAnzeigen(BearbeitungsModus.Ansehen, w);
            presenter.FragmentWettbewerbsserverAdministrierenAngefordert += WettbewerbsserverAdministrierenAnzeigen;
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }

        private void WettbewerbFormularAnzeigen(BearbeitungsModus modus, Wettbewerb wettbewerb)
        {
            var fragment = new FragmentNeuenWettbewerbErfassen();
            // Wettbewerb is set by an initializer, so only after the constructor has run. For Neu
            // it stays null.
            var presenter = new PresenterNeuenWettbewerbErfassen(fragment, modus) { Wettbewerb = wettbewerb };
            // Both can request the administrator screen (the fragment through its menu_return
            // item), so both are subscribed.
            fragment.FragmentAdministratorAngefordert += AdministratorHauptansichtAnzeigen;
            presenter.FragmentAdministratorAngefordert += AdministratorHauptansichtAnzeigen;
            FragmentAnzeigen(fragment);
        }

        private void WettbewerbsserverAdministrierenAnzeigen()
        {
            var fragment = new FragmentWettbewerbsserverAdministrieren();
            var presenter = new PresenterWettbewerbsserverAdministrieren(fragment);
            presenter.FragmentAdministratorAngefordert += AdministratorHauptansichtAnzeigen;
            FragmentAnzeigen(fragment);
        }

        private void WettbewerbeAuswahlAnzeigen()
        {
            var fragment = new FragmentWettbewerbeAuswahl();
            var presenter = new PresenterWettbewerbeAuswahl(fragment);
            // Back from the contest list leads to login; a chosen contest opens the participants'
            // main screen for that contest.
            presenter.AnmeldungsAnsichtZeigen += AnmeldungAnzeigen;
            presenter.FragmentTeilnehmerHauptansichtAngefordert += TeilnehmerHauptansichtAnzeigen;
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }

        private void TeilnehmerHauptansichtAnzeigen(Wettbewerb wettbewerb)
        {
            var fragment = new FragmentTeilnehmerHauptansicht();
            var presenter = new PresenterTeilnehmerHauptansicht(fragment, wettbewerb);
            // A null participant is the signal for "new" in TeilnehmerErfassenAnzeigen.
            presenter.WechselZurTeilnehmerErfassenAngefordert += () => TeilnehmerErfassenAnzeigen(null);
            presenter.WechselZurTeilnehmerAendernAngefordert += TeilnehmerErfassenAnzeigen;
            presenter.WechselZurTierbewertungenAngefordert += TierBewertungHauptansichtAnzeigen;
            fragment.FragmentWettbewerbeAuswahlAngefordert += WettbewerbeAuswahlAnzeigen;
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }

        /// <summary>
        /// Without a participant a new one is registered, else the given one is changed.
        /// </summary>
        private void TeilnehmerErfassenAnzeigen(Teilnehmer teilnehmer)
        {
            var fragment = new FragmentTeilnehmerErfassen();
            // The flag is teilnehmer == null, and the same object goes into Teilnehmer, so for a
            // new entry that property stays null.
            var presenter = new PresenterTeilnehmerErfassen(fragment, teilnehmer == null) { Teilnehmer = teilnehmer };
            // The presenter's event carries a Wettbewerb, matching the parameter of
            // TeilnehmerHauptansichtAnzeigen.
            presenter.FragmentTeilnehmerHauptansichtAnzeigen += TeilnehmerHauptansichtAnzeigen;
            FragmentAnzeigen(fragment);
        }

        private void TierBewertungHauptansichtAnzeigen(Teilnehmer teilnehmer)
        {
            var fragment = new FragmentTierBewertungHauptansicht();
            var presenter = new PresenterTierBewertungHauptansicht(fragment, teilnehmer);
            presenter.BewertungFuerTierStartenAngefordert += BewertungAnzeigen;
            presenter.HauptTeilnehmerAnsichtAngefordert += TeilnehmerHauptansichtAnzeigen;
            FragmentAnzeigen(fragment);
        }

        private void BewertungAnzeigen(Tierbewertung tierbewertung, Teilnehmer teilnehmer)
        {
            var fragment = new FragmentBewertungContainer();
            // Rating always opens on the Milchtyp category. The participant is captured in the
            // lambda below, so the return shows the same participant's animals.
            var presenter = new PresenterBewertungContainer(fragment, Bewertungskategorie.Milchtyp, tierbewertung, teilnehmer);
            presenter.ZurueckZurTierbewertungAnsicht += () => TierBewertungHauptansichtAnzeigen(teilnehmer);
            FragmentAnzeigen(fragment);
        }
        #endregion
    }
}
