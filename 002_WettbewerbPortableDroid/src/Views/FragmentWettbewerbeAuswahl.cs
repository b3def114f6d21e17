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
    /// Auswahl des Wettbewerbs fuer Teilnehmer: die Region als Ueberschrift, die Wettbewerbe der
    /// Region als Liste, ein Tipp auf eine Zeile waehlt den Wettbewerb aus.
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
            _listViewWettbewerbe.ItemClick += _listViewWettbewerbe_ItemClick;

            // Erst nach dem Suchen aller Views ausloesen, der Presenter ruft sofort ZeigeRegion auf.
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
            return true;
        }

        //public methods

        public void ZeigeRegion(string regionName)
        {
            Activity?.RunOnUiThread(() =>
            {
                _textViewRegion.Text = regionName ?? String.Empty;
            });
        }

        public void WettbewerbeAnzeigen(List<Wettbewerb> wettbewerbeListe)
        {
            // Die Liste kann aus dem Rueckruf des Webservice kommen, also von einem Hintergrund-Thread.
            Activity?.RunOnUiThread(() =>
            {
                try
                {
                    _listAdapter = new ListAdapterFuerWettbewerbeTeilnehmer(Activity, wettbewerbeListe ?? new List<Wettbewerb>());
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
            if (_listAdapter == null || e.Position < 0 || e.Position >= _listAdapter.Wettbewerbe.Count)
                return;

            WettbewerbAuswahlAngefordert?.Invoke(_listAdapter.Wettbewerbe[e.Position]);
        }
    }
}
