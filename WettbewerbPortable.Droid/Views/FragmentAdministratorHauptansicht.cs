/*
 * Android fragment that shows the administrator's list of competitions and turns taps into events
 * for whoever listens, passing the chosen Wettbewerb where one applies. OnCreateView inflates the
 * layout, wires the server button and the floating button taken from the activity, finds the list
 * view, then raises FragmentInitialisiert so a listener can fill the view through ZeigeRegion and
 * ZeigeWettbewerbe. ZeigeWettbewerbe builds a fresh adapter on the UI thread, and the adapter's
 * popup choices are routed by menu id to one of four competition events. The info and exit menu
 * items are handled in OnOptionsItemSelected.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Droid.Views.Adapters;

namespace WettbewerbPortable.Droid.Views
{
    public class FragmentAdministratorHauptansicht : StandardFragment, IViewAdministratorHauptansicht
    {
        /// <summary>
        /// The base receives the class name as a string; mainActivity is kept because the floating
        /// button lives in the activity layout, not in this fragment's view.
        /// </summary>
        public FragmentAdministratorHauptansicht(MainActivity mainActivity) : base (typeof(FragmentAdministratorHauptansicht).Name)
        {
            _mainActivity = mainActivity;
        }

        //Variablen
        ImageButton _buttonAdminWettbewerbsserver;
        FloatingActionButton _buttonNeuerWettbewerb;
        ListAdapterFuerWettbewerbeadministrierung _listAdapter;
        ListView _listViewWettbewerbe;
        readonly MainActivity _mainActivity;
        IMenuItem _mainMenuItemExit;
        IMenuItem _mainMenuItemInfo;
        IMenuItem _mainMenuItemReturn;
        View _view;

        //Ereignisse
        public event Action AnwendungBeendenAngefordert;
        public event Action FragmentInitialisiert;
        public event Action NeuenWettbewerbErfassenAngefordert;
        public event Action<Wettbewerb> WettbewerbAnsehenAngefordert;
        public event Action<Wettbewerb> WettbewerbAktualisierenAngefordert;
        public event Action<Wettbewerb> WettbewerbLoeschenAngefordert;
        public event Action<Wettbewerb> WettbewerbsfreigabeAufhebenAngefordert;
        public event Action WettbewerbsserverAdministrierenAngefordert;

        //Standart-Methoden

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this call Android never calls OnCreateOptionsMenu or OnOptionsItemSelected
            // for this fragment.
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);
            _mainMenuItemReturn = menu.FindItem(Resource.Id.menu_return);
            _mainMenuItemExit = menu.FindItem(Resource.Id.menu_exit);
            _mainMenuItemInfo = menu.FindItem(Resource.Id.menu_info);
            // Only the return item is hidden in this view; exit and info stay visible.
            _mainMenuItemReturn.SetVisible(false);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // OnDestroyView drops the view, so each OnCreateView inflates and wires a new one and
            // no handler is added twice.
            if (_view == null)
            {
                _view = inflater.Inflate(Resource.Layout.fragment_administrator_ansicht_administrator, container, false);
            }

            _buttonAdminWettbewerbsserver = _view.FindViewById<ImageButton>(Resource.Id.imageButton_admin_wettbewerbsserver);
            _buttonAdminWettbewerbsserver.Click += _buttonAdminWettbewerbsserver_Click;

            //Das FloatingActionButton ist Bestandteil der AktorenLayout. Muss also von dort geholt werden.
            _buttonNeuerWettbewerb = _mainActivity.FindViewById<FloatingActionButton>(Resource.Id.fab);
            // Made visible on every new view because NeueButtonZuruecksetzen(true), called from
            // the server button, hides this shared button.
            _buttonNeuerWettbewerb.Visibility = ViewStates.Visible;
            _buttonNeuerWettbewerb.Click += _buttonNeuerWettbewerb_Click;

            _listViewWettbewerbe = _view.FindViewById<ListView>(Resource.Id.ListView_wettbewerbe);

            // Raised only after every control is found, since listeners may call ZeigeWettbewerbe
            // and ZeigeRegion, which need _listViewWettbewerbe and _view.
            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override void OnDestroyView()
        {
            // The button belongs to the activity and outlives this fragment: the next view must not
            // request a new competition through it.
            _buttonNeuerWettbewerb.Click -= _buttonNeuerWettbewerb_Click;
            _view = null;
            base.OnDestroyView();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The base result is ignored and true is returned for every item, including ids the
            // switch does not handle.
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Resource.Id.menu_info:
                    DialogInfoAnzeigen();
                    break;

                case Resource.Id.menu_exit:
                    AnwendungBeendenAngefordert?.Invoke();
                    break;
            }
            return true;
        }

        //public methods

        public void EreignisseNeueSetzen()
        {
            // Assigning null to these events inside the class drops all their subscribers, so new
            // handlers can be attached without stacking; the other events, such as
            // WettbewerbAnsehenAngefordert, keep theirs.
            WettbewerbAktualisierenAngefordert = null;
            WettbewerbLoeschenAngefordert = null;
            WettbewerbsfreigabeAufhebenAngefordert = null;
        }

        public void NeueButtonZuruecksetzen(bool entfernen)
        {
            // Gone also frees the button's layout space, unlike Invisible.
            if (entfernen)
                _buttonNeuerWettbewerb.Visibility = ViewStates.Gone;
            else
                _buttonNeuerWettbewerb.Visibility = ViewStates.Visible;
        }

        public void ZeigeRegion(string regionName)
        {
            // A null or empty name leaves the text the TextView already showed.
            if (string.IsNullOrEmpty(regionName))
                return;

            _view.FindViewById<TextView>(Resource.Id.textView_region).Text = regionName;
        }

        public void ZeigeWettbewerbe(List<Wettbewerb> wettbewerbe)
        {
            // Callers on any thread can pass data; the list view may only be changed on the UI
            // thread.
            Activity.RunOnUiThread(() =>
            {
                try
                {
                    // The list is detached first, so if building the new adapter fails it shows
                    // nothing rather than the old rows.
                    _listViewWettbewerbe.Adapter = null;

                    if (_listAdapter != null)
                    {
                        // Unsubscribing the replaced adapter means its popup choices no longer
                        // reach this fragment's events.
                        _listAdapter.OnPopupActionSelected -= _listAdapter_OnPopupActionSelected;
                    }

                    _listAdapter = new ListAdapterFuerWettbewerbeadministrierung(Activity, wettbewerbe);
                    _listAdapter.OnPopupActionSelected += _listAdapter_OnPopupActionSelected;

                    _listViewWettbewerbe.Adapter = _listAdapter;
                    _listViewWettbewerbe.ChoiceMode = ChoiceMode.Single;
                }
                catch (Exception ex)
                {
                    // Errors while rebuilding the list are logged at debug level and swallowed, so
                    // the caller gets no exception.
                    _logger.LogDebug($"Beim Aufbau der WettbewerbeListe ist ein Fehler aufgetreten ex:{ex.Message}");
                }
            });
        }

        //Ereignisverarbeiter

        private void _buttonAdminWettbewerbsserver_Click(object sender, EventArgs e)
        {
            // The shared floating button is hidden before server administration is requested;
            // OnCreateView shows it again when this view is rebuilt.
            NeueButtonZuruecksetzen(true);
            WettbewerbsserverAdministrierenAngefordert?.Invoke();
        }

        private void _buttonNeuerWettbewerb_Click(object sender, EventArgs e)
        {
            NeuenWettbewerbErfassenAngefordert?.Invoke();
        }

        private void _listAdapter_OnPopupActionSelected(Wettbewerb wettbewerb, int item)
        {
            // item is the menu resource id picked in the row's popup; an id not listed here raises
            // no event.
            switch (item)
            {
                case Resource.Id.action_wettbewerb_ansehen:
                    WettbewerbAnsehenAngefordert?.Invoke(wettbewerb);
                    break;

                case Resource.Id.action_wettbewerb_aktualisieren:
                    WettbewerbAktualisierenAngefordert?.Invoke(wettbewerb);
                    break;

                case Resource.Id.action_wettbewerb_loeschen:
                    WettbewerbLoeschenAngefordert?.Invoke(wettbewerb);
                    break;

                case Resource.Id.action_wettbewerb_server_freigabe_aufheben:
                    WettbewerbsfreigabeAufhebenAngefordert?.Invoke(wettbewerb);
                    break;
            }
        }

    }
}
