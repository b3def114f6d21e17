using System;
using System.IO;

using Android.App;
using Android.OS;

using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Presenter;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Droid.DroidCoreHelpers;
using WettbewerbPortable.Droid.Views;

namespace WettbewerbPortable.Droid
{
    /// <summary>
    /// Startet die App: Logger, Datenbank und PresenterMain; jede Ansicht wird hier mit ihrem
    /// Presenter erzeugt und dessen Navigationsereignisse mit der naechsten Ansicht verbunden.
    /// </summary>
    [Activity(Label = "WettbewerbPortable", MainLauncher = true)]
    public class MainActivity : Activity, IViewMain
    {
        #region Standard-Methoden
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            var verzeichnis = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik = new DroidLoggerFabrik(Path.Combine(verzeichnis, "Logs"));

            var datenbank = Path.Combine(verzeichnis, "wettbewerb.db3");
            var neueDatenbank = !File.Exists(datenbank);
            PlattformAuswahlSingleton.Instance.ConnectionString = datenbank;
            var datenbankManager = new DatenbankManager();
            if (neueDatenbank)
            {
                datenbankManager.DatenbankErstellenQuery();
            }
            datenbankManager.InitDatabase();

            new PresenterMain(this).Initialisieren();
        }
        #endregion

        #region IViewMain
        public void AnwendungBeenden()
        {
            Finish();
        }

        public void AnwendungsinformationenAnzeigen()
        {
            (FragmentManager.FindFragmentById(Resource.Id.fragment_container) as StandardFragment)?.DialogInfoAnzeigen();
        }

        public void StandardAnsichtLaden()
        {
            RegionenAuswahlAnzeigen();
        }
        #endregion

        #region Ansichten
        private void FragmentAnzeigen(Fragment fragment)
        {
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
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }

        private void AdministratorHauptansichtAnzeigen()
        {
            var fragment = new FragmentAdministratorHauptansicht(this);
            var presenter = new PresenterAdministratorHauptansicht(fragment);
            presenter.RegionenAuswahlAnsichtAngefordert += RegionenAuswahlAnzeigen;
            fragment.AnwendungBeendenAngefordert += AnwendungBeenden;
            FragmentAnzeigen(fragment);
        }
        #endregion
    }
}
