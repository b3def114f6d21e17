/*
 * Shows the contests of one region to a participant: ZeigeRegion sets the heading,
 * WettbewerbeAnzeigen fills the list, and a tapped row raises WettbewerbAuswahlAngefordert with
 * the Wettbewerb at that position. Both setters post to the UI thread and use views that
 * OnCreateView looks up before raising FragmentInitialisiert, so they work from that event on. The
 * options menu goes back through FragmentAnmeldungAngefordert, shows the info dialog or asks to
 * end the app.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Droid.Views.Adapters;

namespace WettbewerbPortable.Droid.Views
{
    /// <summary>
    /// Contest choice for participants: the region as heading, its contests as a list; tapping a
    /// row picks the contest.
    /// </summary>
    public class FragmentWettbewerbeAuswahl : StandardFragment, IViewWettbewerbeAuswahl
    {
        public FragmentWettbewerbeAuswahl() : base(typeof(FragmentWettbewerbeAuswahl).Name)
        {
        }

        //Variablen
        ListAdapterFuerWettbewerbeTeilnehmer _listAdapter;
        ListView _listViewWettbewerbe;
        TextView _textViewRegion;
        View _view;

        //Ereignisse
        public event Action AnwendungBeendenAngefordert;
        public event Action FragmentAnmeldungAngefordert;
        public event Action FragmentInitialisiert;
        public event Action<Wettbewerb> WettbewerbAuswahlAngefordert;

        //Standart-Methoden

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.fragment_wettbewerbe_auswahl, container, false);
            _textViewRegion = _view.FindViewById<TextView>(Resource.Id.textViewRegion);
            _listViewWettbewerbe = _view.FindViewById<ListView>(Resource.Id.listViewWettbewerbe);
            // The handler is subscribed once per created view, and each OnCreateView inflates a
            // fresh ListView, so handlers do not pile up.
            _listViewWettbewerbe.ItemClick += _listViewWettbewerbe_ItemClick;

            // Raised after all views are looked up: the presenter calls ZeigeRegion right away.
            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Resource.Id.menu_return:
                    FragmentAnmeldungAngefordert?.Invoke();
                    break;

                case Resource.Id.menu_info:
                    DialogInfoAnzeigen();
                    break;

                case Resource.Id.menu_exit:
                    AnwendungBeendenAngefordert?.Invoke();
                    break;
            }
            // Returns true for every item, so the selection counts as handled even for ids that
            // are not in the switch.
            return true;
        }

        //public methods

        public void ZeigeRegion(string regionName)
        {
            Activity.RunOnUiThread(() =>
            {
                // Posted to the UI thread because view properties may only be changed there; when
                // called from the UI thread itself, it runs at once.
                _textViewRegion.Text = regionName;
            });
        }

        public void WettbewerbeAnzeigen(List<Wettbewerb> wettbewerbeListe)
        {
            // The list may come from a web service callback, i.e. from a background thread.
            Activity.RunOnUiThread(() =>
            {
                try
                {
                    // Each call creates a fresh adapter that replaces the old one wholesale. If
                    // the constructor throws, the exception is logged and the previous adapter and
                    // list stay in place.
                    _listAdapter = new ListAdapterFuerWettbewerbeTeilnehmer(Activity, wettbewerbeListe);
                    _listViewWettbewerbe.Adapter = _listAdapter;
                }
                catch (Exception ex)
                {
                    _logger.LogDebug($"Beim Aufbau der WettbewerbeListe ist ein Fehler aufgetreten ex:{ex.Message}");
                }
            });
        }

        //Ereignisverarbeiter

        private void _listViewWettbewerbe_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The position indexes the adapter's Wettbewerbe, so the tapped row and the contest
            // passed on match. Example: row 0 yields Wettbewerbe[0].
            WettbewerbAuswahlAngefordert?.Invoke(_listAdapter.Wettbewerbe[e.Position]);
        }
    }
}
