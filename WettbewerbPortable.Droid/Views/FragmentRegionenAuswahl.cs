/*
 * Shows the regions handed in by RegionenAnzeigen in a ListView and turns a tapped row into
 * NeueRegionAusgewaehlt with that region's Nummer. OnCreateView looks up the list and wires the
 * tap, then raises FragmentInitialisiert, so a listener can fill the list right away.
 * RegionenAnzeigen needs _listViewRegionen to be set and an attached Activity. The options menu
 * either raises AnwendungBeendenAngefordert or shows the info dialog.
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
    /// Region selection: the server's regions as a list; tapping a row picks the region.
    /// </summary>
    public class FragmentRegionenAuswahl : StandardFragment, IViewRegionenAuswahl
    {
        public FragmentRegionenAuswahl() : base(typeof(FragmentRegionenAuswahl).Name)
        {
        }

        //Variablen
        ListAdapterFuerRegionenliste _listAdapter;
        ListView _listViewRegionen;
        View _view;

        //Ereignisse
        public event Action<Int32> NeueRegionAusgewaehlt;
        public event Action FragmentInitialisiert;
        public event Action AnwendungBeendenAngefordert;

        //Standart-Methoden

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);
            // This is the first view, so there is nothing to return to.
            menu.FindItem(Resource.Id.menu_return).SetVisible(false);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.fragment_regionen_auswahl, container, false);
            _listViewRegionen = _view.FindViewById<ListView>(Resource.Id.listViewRegionen);
            // The row position indexes the adapter's RegionenListe. Rows exist only after
            // RegionenAnzeigen has set _listAdapter, so it is not null here. Example: tapping the
            // third row passes RegionenListe[2].Nummer.
            _listViewRegionen.ItemClick += (s, e) => NeueRegionAusgewaehlt?.Invoke(_listAdapter.RegionenListe[e.Position].Nummer);

            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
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
            // Returning true for every item, handled or not, marks the selection as consumed here.
            return true;
        }

        //public methods

        public void RegionenAnzeigen(List<Region> regionenListe)
        {
            // RunOnUiThread runs the body at once when already on the UI thread and posts it there
            // from any other thread. Each call builds a new adapter that replaces the whole list.
            Activity.RunOnUiThread(() =>
            {
                _listAdapter = new ListAdapterFuerRegionenliste(Activity, regionenListe);
                _listViewRegionen.Adapter = _listAdapter;
            });
        }
    }
}
