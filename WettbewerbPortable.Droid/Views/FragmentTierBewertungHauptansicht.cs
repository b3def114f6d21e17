/*
 * Shows a participant's list of animal ratings with a row of action buttons and turns clicks into
 * events for the caller. OnCreateView looks up the widgets, hides every action button and the
 * separator line, and then raises FragmentInitialisiert. Which buttons appear afterwards depends
 * on which of DemoBewertungAnsichtAktivieren, VergleichsbewerterAnsichtAktivieren or
 * WettbewerberAnsichtAktivieren is called. TiereAnzeigen fills the list through a new
 * ListAdapterFuerTierListe, and a tap on a row hands the Tierbewertung at that position to
 * BewertungFuerTierAngefordert. Members backed by widget fields work only after OnCreateView has
 * run.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using WettbewerbPortable.Core.Ansichten;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Droid.Views.Adapters;

namespace WettbewerbPortable.Droid.Views {
    public class FragmentTierBewertungHauptansicht : StandardFragment, IViewTierBewertungHauptansicht {

        #region Felder

        /// <summary>
        /// Kept so TierbewertungAusgewaehlt can map a clicked row back to its Tierbewertung; it is
        /// null until TiereAnzeigen has run.
        /// </summary>
        private ListAdapterFuerTierListe _adapter;
        private Button _buttonBewertungenBeenden;
        private Button _buttonBewertungenSenden;
        private Button _buttonBewertungenUnterbrechen;
        private Button _buttonErgebnisseFreigeben;
        private Button _buttonKlassenrangierung1;
        private Button _buttonKlassenrangierung2;
        private Button _buttonWettbewerbBeenden;
        private Button _buttonWettbewerbUnterbrechen;
        private ListView _listViewTierliste;
        private IMenuItem _mainMenuItemExit;
        private IMenuItem _mainMenuItemInfo;
        private IMenuItem _mainMenuItemReturn;
        private TextView _textViewBewertungsStatus;
        private TextView _textViewTeilnehmerName;
        private View _trennLinie;
        private View _view;

        #endregion Felder

        #region Konstruktoren

        /// <summary>
        /// Vorgabe des Namens des Layouts per Konstruktor
        /// </summary>
        public FragmentTierBewertungHauptansicht()
            : base(typeof(FragmentTierBewertungHauptansicht).Name) { }

        #endregion Konstruktoren

        #region Ereignisse

        public event Action<Tierbewertung> BewertungFuerTierAngefordert;

        public event Action FragmentInitialisiert;

        public event Action HauptTeilnehmerAnsichtAngefordert;

        public event Action VergleichbewerterFreigabeAngefordert;

        public event Action VergleichbewerterSendetBewertungenAngefordert;

        public event Action VergleichsbewerterUnterbrichtBewertungAngefordert;

        public event Action WettbewerberBewertungBeendenAngefordert;

        public event Action WettbewerberBewertungUnterbrechenAngefordert;
        #endregion Ereignisse

        #region Eigenschaften

        public String BewertungsStatus {
            get {
                return _textViewBewertungsStatus.Text;
            }
            set {
                _textViewBewertungsStatus.Text = value;
            }
        }

        public String TeilnehmerName {
            get {
                return _textViewTeilnehmerName.Text;
            }
            set {
                _textViewTeilnehmerName.Text = value;
            }
        }

        /// <summary>
        /// Reads Android's Build.Serial directly and touches no widget, so unlike the other
        /// properties it also works before OnCreateView.
        /// </summary>
        public String SerienNummerDesGeraetes { get { return Android.OS.Build.Serial; } }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Alle Sichtbarkeiten auf den Demobewerb setzen
        /// </summary>
        public void DemoBewertungAnsichtAktivieren() {
            // Demo mode leaves only the button whose click raises
            // HauptTeilnehmerAnsichtAngefordert, so the user can only return to the participant
            // view.
            _buttonBewertungenBeenden.Visibility = ViewStates.Visible;
            _buttonBewertungenUnterbrechen.Visibility = ViewStates.Gone;
            _buttonBewertungenSenden.Visibility = ViewStates.Gone;
            _buttonErgebnisseFreigeben.Visibility = ViewStates.Gone;
            _buttonWettbewerbBeenden.Visibility = ViewStates.Gone;
            _buttonWettbewerbUnterbrechen.Visibility = ViewStates.Gone;
            _buttonKlassenrangierung1.Visibility = ViewStates.Gone;
            _buttonKlassenrangierung2.Visibility = ViewStates.Gone;
            _trennLinie.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Alle Sichtbarkeiten auf den Vergleichsbewerter setzen
        /// </summary>
        public void VergleichsbewerterAnsichtAktivieren(Boolean versendenErlauben, Boolean freigebenErlauben) {
            // A Vergleichsbewerter always gets the interrupt button, while send and release appear
            // only when allowed. For example, (true, false) shows interrupt and send but hides
            // release.
            _buttonBewertungenUnterbrechen.Visibility = ViewStates.Visible;
            _buttonBewertungenSenden.Visibility = versendenErlauben ? ViewStates.Visible : ViewStates.Gone;
            _buttonErgebnisseFreigeben.Visibility = freigebenErlauben ? ViewStates.Visible : ViewStates.Gone;
            _buttonBewertungenBeenden.Visibility = ViewStates.Gone;
            _buttonWettbewerbBeenden.Visibility = ViewStates.Gone;
            _buttonWettbewerbUnterbrechen.Visibility = ViewStates.Gone;
            _buttonKlassenrangierung1.Visibility = ViewStates.Gone;
            _buttonKlassenrangierung2.Visibility = ViewStates.Gone;
            _trennLinie.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Alle Sichtbarkeiten auf den Wettbewerber setzen
        /// </summary>
        public void WettbewerberAnsichtAktivieren(Boolean versendenErlauben) {
            // The separator line is not set in this method and keeps its current visibility, which
            // is Gone after OnCreateView.
            _buttonBewertungenUnterbrechen.Visibility = ViewStates.Gone;
            _buttonBewertungenSenden.Visibility = ViewStates.Gone;
            _buttonErgebnisseFreigeben.Visibility = ViewStates.Gone;
            _buttonBewertungenBeenden.Visibility = ViewStates.Gone;
            _buttonWettbewerbBeenden.Visibility = versendenErlauben ? ViewStates.Visible : ViewStates.Gone;
            _buttonWettbewerbUnterbrechen.Visibility = ViewStates.Visible;
            // Both class ranking buttons become visible but stay disabled, because OnCreateView
            // disables them and nothing in this view enables them.
            _buttonKlassenrangierung1.Visibility = ViewStates.Visible;
            _buttonKlassenrangierung2.Visibility = ViewStates.Visible;
        }

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
            inflater.Inflate(Resource.Menu.MainMenu, menu);

            _mainMenuItemReturn = menu.FindItem(Resource.Id.mainmenu_action_zurueck);
            _mainMenuItemInfo = menu.FindItem(Resource.Id.mainmenu_action_info);
            _mainMenuItemExit = menu.FindItem(Resource.Id.mainmenu_action_exit);
            // The return entry is hidden, so leaving this view goes through the buttons;
            // OnOptionsItemSelected handles only Info.
            _mainMenuItemReturn.SetVisible(false);
            _mainMenuItemExit.SetVisible(false);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Beschreibung siehe
        /// Abstract-Base-Class
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            // OnDestroyView drops the view, so each OnCreateView inflates a new one and attaches its
            // handlers once.
            if(_view == null) {
                _view = inflater.Inflate(Resource.Layout.FragmentTierBewertungHauptansicht, container, false);
            }
            _textViewTeilnehmerName = _view.FindViewById<TextView>(Resource.Id.TierbewertungHauptansicht_TextViewTeilnehmerName);
            _textViewBewertungsStatus = _view.FindViewById<TextView>(Resource.Id.TierbewertungHauptansicht_TextViewTeilnehmerStatus);

            _buttonBewertungenUnterbrechen = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonBewertungenUnterbrechen);
            _buttonBewertungenSenden = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonBewertungenSenden);
            _buttonErgebnisseFreigeben = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonErgebnisseFreigeben);
            _buttonBewertungenBeenden = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonBewertungenBeenden);
            _buttonWettbewerbBeenden = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonBewertungenWettbewerbBeenden);
            _buttonWettbewerbUnterbrechen = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonWBewertungenWettbewerbUnterbrechen);
            _buttonKlassenrangierung1 = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonKlassenrangierung1);
            _buttonKlassenrangierung1.Enabled = false;
            _buttonKlassenrangierung2 = _view.FindViewById<Button>(Resource.Id.TierbewertungHauptansicht_ButtonKlassenrangierung2);
            _buttonKlassenrangierung2.Enabled = false;

            _buttonBewertungenUnterbrechen.Click += (s, e) => {
                if(VergleichsbewerterUnterbrichtBewertungAngefordert != null)
                    VergleichsbewerterUnterbrichtBewertungAngefordert();
            };

            _buttonBewertungenSenden.Click += (s, e) => {
                if(VergleichbewerterSendetBewertungenAngefordert != null)
                    VergleichbewerterSendetBewertungenAngefordert();
            };

            _buttonErgebnisseFreigeben.Click += (s, e) => {
                if(VergleichbewerterFreigabeAngefordert != null)
                    VergleichbewerterFreigabeAngefordert();
            };

            _buttonBewertungenBeenden.Click += (s, e) => {
                if(HauptTeilnehmerAnsichtAngefordert != null)
                    HauptTeilnehmerAnsichtAngefordert();
            };

            _buttonWettbewerbBeenden.Click += (s, e) => {
                if(WettbewerberBewertungBeendenAngefordert != null)
                    WettbewerberBewertungBeendenAngefordert();
            };

            _buttonWettbewerbUnterbrechen.Click += (s, e) => {
                WettbewerberBewertungUnterbrechenAngefordert();
            };

            _listViewTierliste = _view.FindViewById<ListView>(Resource.Id.TierbewertungHauptansicht_ListviewTierbewertungen);
            // Row taps go to TierbewertungAusgewaehlt, which looks up the rating in the current
            // adapter.
            _listViewTierliste.ItemClick += TierbewertungAusgewaehlt;
            _trennLinie = _view.FindViewById<View>(Resource.Id.TierbewertungHauptansicht_Trennlinie);

            // All action buttons and the separator start hidden, so nothing is offered until one
            // of the AnsichtAktivieren methods is called.
            _buttonBewertungenBeenden.Visibility = ViewStates.Gone;
            _buttonBewertungenUnterbrechen.Visibility = ViewStates.Gone;
            _buttonBewertungenSenden.Visibility = ViewStates.Gone;
            _buttonErgebnisseFreigeben.Visibility = ViewStates.Gone;
            _buttonWettbewerbBeenden.Visibility = ViewStates.Gone;
            _buttonWettbewerbUnterbrechen.Visibility = ViewStates.Gone;
            _buttonKlassenrangierung1.Visibility = ViewStates.Gone;
            _buttonKlassenrangierung2.Visibility = ViewStates.Gone;
            _trennLinie.Visibility = ViewStates.Gone;

            // Raised after the defaults above, so a subscriber's AnsichtAktivieren call is not
            // undone by them.
            if(FragmentInitialisiert != null) FragmentInitialisiert();

            return _view;
        }

        public override void OnDestroyView() {
            _view = null;
            base.OnDestroyView();
        }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            // Always returns true, so every menu item counts as handled even though only Info has
            // a case.
            base.OnOptionsItemSelected(item);
            switch(item.ItemId) {
                case Resource.Id.mainmenu_action_info:
                    DialogInfoAnzeigen();
                    break;
            }
            return true;
        }

        public void TiereAnzeigen(List<Tierbewertung> tierListe) {
            // Marshals the work to the UI thread, so callers may pass a new list from a background
            // thread while the widgets are still changed only on the UI thread.
            Activity.RunOnUiThread(() => {
                try {
                    // Den Adapter vom bisherigen ListView entfernen
                    _listViewTierliste.Adapter = null;

                    // Neuen Adapter erzeugen
                    _adapter = new ListAdapterFuerTierListe(Activity, tierListe);

                    // Den neuen Adapter mit der gegebenen ListView verknüpfen
                    _listViewTierliste.Adapter = _adapter;

                    // Der neue Adapter soll Events liefern;
                    // Default ist der Auswahlmodus "None",
                    // daher wird er auf Single geändert.
                    _listViewTierliste.ChoiceMode = ChoiceMode.Single;
                } catch(Exception ex) {
                    // Errors are only logged at debug level and not rethrown, so the caller is not
                    // told that the list failed to show.
                    _logger.LogDebug(String.Format("Bei der Anzeige der Wettbewerbeliste ist ein Fehler aufgetreten{0}", ex.Message));
                }
            });
        }

        private void TierbewertungAusgewaehlt(object sender, AdapterView.ItemClickEventArgs e) {
            // e.Position is the zero-based row, so tapping the third row reads index 2 of the
            // adapter's Tierbewertungen. Rows can only be tapped once TiereAnzeigen has set an
            // adapter.
            Tierbewertung ausgewaehlteBewertung = _adapter.Tierbewertungen[e.Position];
            if(BewertungFuerTierAngefordert != null)
                BewertungFuerTierAngefordert(ausgewaehlteBewertung);
        }

        #endregion Methoden
    }
}
