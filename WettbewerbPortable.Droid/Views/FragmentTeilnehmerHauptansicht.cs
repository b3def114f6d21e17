using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Droid.Views.Adapters;
using WettbewerbPortable.Droid.Views.PDF;

namespace WettbewerbPortable.Droid.Views
{
    /// <summary>
    /// Participant overview of a contest: region and contest as heading, the participant list with
    /// a popup menu per row, requesting results, resetting the demo participant and a new
    /// participant through the activity's FloatingActionButton.
    /// </summary>
    public class FragmentTeilnehmerHauptansicht : StandardFragment, IViewTeilnehmerHauptansicht
    {
        public FragmentTeilnehmerHauptansicht() : base(typeof(FragmentTeilnehmerHauptansicht).Name)
        {
        }

        //Variablen
        Button _buttonErgebnisseAnfordern;
        FloatingActionButton _buttonNeuerTeilnehmer;
        ListAdapterFuerTeilnehmerListe _listAdapter;
        ListView _listViewTeilnehmer;
        TextView _textViewRegion;
        TextView _textViewWettbewerb;
        View _view;

        //Ereignisse
        public event Action AnwendungBeendenAngefordert;
        public event Action DemoteilnehmerZurueckSetzenAngefordert;
        public event Action FragmentInitialisiert;
        /// <summary>
        /// Back to the contest choice (menu_return); the presenter has no back event, so the
        /// activity subscribes to this one itself.
        /// </summary>
        public event Action FragmentWettbewerbeAuswahlAngefordert;
        public event Action<Teilnehmer> TeilnehmerAendernAngefordert;
        public event Action<Teilnehmer> TeilnehmerAusgewaehlt;
        public event Action TeilnehmerErfassenAngefordert;
        public event Action<Teilnehmer> TeilnehmerLoeschenAngefordert;
        public event Action WettbewerbsErgebnisseAnfordern;

        //Eigenschaften

        public String RegionName
        {
            get { return _textViewRegion.Text; }
            set { _textViewRegion.Text = value; }
        }

        public String WettbewerbName
        {
            get { return _textViewWettbewerb.Text; }
            set { _textViewWettbewerb.Text = value; }
        }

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
            _view = inflater.Inflate(Resource.Layout.fragment_teilnehmer_hauptansicht, container, false);

            _textViewRegion = _view.FindViewById<TextView>(Resource.Id.textViewRegion);
            _textViewWettbewerb = _view.FindViewById<TextView>(Resource.Id.textViewWettbewerb);

            _listViewTeilnehmer = _view.FindViewById<ListView>(Resource.Id.listViewTeilnehmer);
            _listViewTeilnehmer.ItemClick += _listViewTeilnehmer_ItemClick;

            _buttonErgebnisseAnfordern = _view.FindViewById<Button>(Resource.Id.buttonErgebnisseAnfordern);
            _buttonErgebnisseAnfordern.Click += (s, e) => WettbewerbsErgebnisseAnfordern?.Invoke();


            // The FloatingActionButton is part of the activity's layout, so it is looked up there.
            // Hidden until the presenter decides through NeueButtonZuruecksetzen (open contests only).
            _buttonNeuerTeilnehmer = Activity.FindViewById<FloatingActionButton>(Resource.Id.fab);
            _buttonNeuerTeilnehmer.Visibility = ViewStates.Gone;
            _buttonNeuerTeilnehmer.Click += _buttonNeuerTeilnehmer_Click;

            // Raised after all views are looked up: the presenter sets names and list right away.
            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override void OnDestroyView()
        {
            // The button belongs to the activity and outlives this fragment: the next view must not
            // register a participant through it.
            _buttonNeuerTeilnehmer.Click -= _buttonNeuerTeilnehmer_Click;
            _buttonNeuerTeilnehmer.Visibility = ViewStates.Gone;
            base.OnDestroyView();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Resource.Id.menu_return:
                    FragmentWettbewerbeAuswahlAngefordert?.Invoke();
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

        public void TeilnehmerAnzeigen(List<Teilnehmer> teilnehmerListe, Boolean wettbewerbAbgeschlossen)
        {
            // May come from a web service callback (after a delete, say), i.e. from a background thread.
            Activity.RunOnUiThread(() =>
            {
                try
                {
                    _listViewTeilnehmer.Adapter = null;

                    if (_listAdapter != null)
                    {
                        // Unsubscribed, so the old adapter raises no more actions.
                        _listAdapter.OnPopupActionSelected -= _listAdapter_OnPopupActionSelected;
                    }

                    _listAdapter = new ListAdapterFuerTeilnehmerListe(Activity, teilnehmerListe, wettbewerbAbgeschlossen);
                    _listAdapter.OnPopupActionSelected += _listAdapter_OnPopupActionSelected;

                    _listViewTeilnehmer.Adapter = _listAdapter;
                }
                catch (Exception ex)
                {
                    _logger.LogDebug($"Beim Aufbau der TeilnehmerListe ist ein Fehler aufgetreten ex:{ex.Message}");
                }
            });
        }

        public void NeueButtonZuruecksetzen(Boolean entfernen)
        {
            Activity.RunOnUiThread(() =>
            {
                if (entfernen)
                    _buttonNeuerTeilnehmer.Visibility = ViewStates.Gone;
                else
                    _buttonNeuerTeilnehmer.Visibility = ViewStates.Visible;
            });
        }

        public void ErgebnisseAnfordernAktivieren(Boolean aktivieren)
        {
            Activity.RunOnUiThread(() =>
            {
                _buttonErgebnisseAnfordern.Enabled = aktivieren;
            });
        }

        /// <summary>
        /// Writes the PDF through PDFGenerator (Download folder) and returns its path; on an error an
        /// empty string, which the presenter takes as not created.
        /// </summary>
        public String ErgebnisprotokollErstellen(Teilnehmer teilnehmer, Wettbewerb wettbewerb, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
        {
            try
            {
                var pdfGenerator = new PDFGenerator();
                return pdfGenerator.Generiere(teilnehmer, wettbewerb, bewertungenTeilnehmer, bewertungenVergleichsbewerter);
            }
            catch (Exception ex)
            {
                _logger.LogError("Fehler beim Erstellen des Ergebnisprotokolls ex:" + ex.Message);
                return String.Empty;
            }
        }

        //Ereignisverarbeiter

        private void _buttonNeuerTeilnehmer_Click(object sender, EventArgs e)
        {
            TeilnehmerErfassenAngefordert?.Invoke();
        }

        private void _listViewTeilnehmer_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            TeilnehmerAusgewaehlt?.Invoke(_listAdapter.TeilnehmerListe[e.Position]);
        }

        private void _listAdapter_OnPopupActionSelected(Teilnehmer teilnehmer, int item)
        {
            // Items of popupmenu_teilnehmer; other ids are ignored.
            switch (item)
            {
                case Resource.Id.classifyAnimal:
                    TeilnehmerAendernAngefordert?.Invoke(teilnehmer);
                    break;

                case Resource.Id.removeTeilnehmer:
                    TeilnehmerLoeschenAngefordert?.Invoke(teilnehmer);
                    break;

                case Resource.Id.deleteTeilnehmer:
                    // Offered by the adapter for the demo participant only: its scores are reset.
                    DemoteilnehmerZurueckSetzenAngefordert?.Invoke();
                    break;
            }
        }
    }
}
