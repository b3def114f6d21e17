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
    /// Teilnehmer-Hauptansicht eines Wettbewerbs: Region und Wettbewerb als Ueberschrift, die
    /// Teilnehmerliste mit Popup-Menue je Zeile, Ergebnisse anfordern, Demoteilnehmer
    /// zuruecksetzen und neuer Teilnehmer ueber den FloatingActionButton der Activity.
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
        string _regionName = String.Empty;
        TextView _textViewRegion;
        TextView _textViewWettbewerb;
        View _view;
        string _wettbewerbName = String.Empty;

        //Ereignisse
        public event Action AnwendungBeendenAngefordert;
        public event Action DemoteilnehmerZurueckSetzenAngefordert;
        public event Action FragmentInitialisiert;
        /// <summary>
        /// Zurueck zur Wettbewerbsauswahl (Menue menu_return); der Presenter kennt kein
        /// Zurueck-Ereignis, die Activity muss es selbst abonnieren.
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
            get { return _regionName; }
            set
            {
                _regionName = value ?? String.Empty;
                // Vor OnCreateView nur merken, OnCreateView uebernimmt den Wert.
                Activity?.RunOnUiThread(() =>
                {
                    if (_textViewRegion != null)
                        _textViewRegion.Text = _regionName;
                });
            }
        }

        public String WettbewerbName
        {
            get { return _wettbewerbName; }
            set
            {
                _wettbewerbName = value ?? String.Empty;
                // Vor OnCreateView nur merken, OnCreateView uebernimmt den Wert.
                Activity?.RunOnUiThread(() =>
                {
                    if (_textViewWettbewerb != null)
                        _textViewWettbewerb.Text = _wettbewerbName;
                });
            }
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
            _textViewRegion.Text = _regionName;
            _textViewWettbewerb = _view.FindViewById<TextView>(Resource.Id.textViewWettbewerb);
            _textViewWettbewerb.Text = _wettbewerbName;

            _listViewTeilnehmer = _view.FindViewById<ListView>(Resource.Id.listViewTeilnehmer);
            _listViewTeilnehmer.ItemClick += _listViewTeilnehmer_ItemClick;

            _buttonErgebnisseAnfordern = _view.FindViewById<Button>(Resource.Id.buttonErgebnisseAnfordern);
            // Erst der Presenter schaltet den Button frei, sobald Ergebnisse angefordert werden koennen.
            _buttonErgebnisseAnfordern.Enabled = false;
            _buttonErgebnisseAnfordern.Click += (s, e) => WettbewerbsErgebnisseAnfordern?.Invoke();


            //Das FloatingActionButton ist Bestandteil des Activity-Layouts. Muss also von dort geholt werden.
            // Versteckt, bis der Presenter ueber NeueButtonZuruecksetzen entscheidet (nur offene Wettbewerbe).
            _buttonNeuerTeilnehmer = Activity.FindViewById<FloatingActionButton>(Resource.Id.fab);
            _buttonNeuerTeilnehmer.Visibility = ViewStates.Gone;
            _buttonNeuerTeilnehmer.Click += _buttonNeuerTeilnehmer_Click;

            // Erst nach dem Suchen aller Views ausloesen, der Presenter setzt sofort Namen und Liste.
            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override void OnDestroyView()
        {
            // Der FloatingActionButton gehoert der Activity und lebt weiter: Handler abmelden und
            // Button verstecken, damit die naechste Ansicht keinen neuen Teilnehmer anlegen kann.
            if (_buttonNeuerTeilnehmer != null)
            {
                _buttonNeuerTeilnehmer.Click -= _buttonNeuerTeilnehmer_Click;
                _buttonNeuerTeilnehmer.Visibility = ViewStates.Gone;
            }
            base.OnDestroyView();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Resource.Id.menu_return:
                    NeueButtonZuruecksetzen(true);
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
            // Kann aus einem Webservice-Rueckruf kommen (z.B. nach dem Loeschen), also von einem
            // Hintergrund-Thread.
            Activity?.RunOnUiThread(() =>
            {
                try
                {
                    _listViewTeilnehmer.Adapter = null;

                    if (_listAdapter != null)
                    {
                        // Den alten Adapter abmelden, damit er keine Aktionen mehr ausloest.
                        _listAdapter.OnPopupActionSelected -= _listAdapter_OnPopupActionSelected;
                    }

                    _listAdapter = new ListAdapterFuerTeilnehmerListe(Activity, teilnehmerListe ?? new List<Teilnehmer>(), wettbewerbAbgeschlossen);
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
            Activity?.RunOnUiThread(() =>
            {
                if (_buttonNeuerTeilnehmer == null)
                    return;

                if (entfernen)
                    _buttonNeuerTeilnehmer.Visibility = ViewStates.Gone;
                else
                    _buttonNeuerTeilnehmer.Visibility = ViewStates.Visible;
            });
        }

        public void ErgebnisseAnfordernAktivieren(Boolean aktivieren)
        {
            Activity?.RunOnUiThread(() =>
            {
                _buttonErgebnisseAnfordern.Enabled = aktivieren;
            });
        }

        /// <summary>
        /// Schreibt das PDF ueber den PDFGenerator (Download-Verzeichnis) und gibt den Dateipfad
        /// zurueck; bei einem Fehler einen leeren String, den der Presenter als "nicht erstellt" wertet.
        /// </summary>
        public String ErgebnisprotokollErstellen(Teilnehmer teilnehmer, Wettbewerb wettbewerb, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter)
        {
            try
            {
                var pdfGenerator = new PDFGenerator();
                return pdfGenerator.Generiere(teilnehmer, wettbewerb,
                    bewertungenTeilnehmer ?? new List<Tierbewertung>(),
                    bewertungenVergleichsbewerter ?? new List<Tierbewertung>());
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
            if (_listAdapter == null || e.Position < 0 || e.Position >= _listAdapter.TeilnehmerListe.Count)
                return;

            TeilnehmerAusgewaehlt?.Invoke(_listAdapter.TeilnehmerListe[e.Position]);
        }

        private void _listAdapter_OnPopupActionSelected(Teilnehmer teilnehmer, int item)
        {
            // Eintraege des Popup-Menues popupmenu_teilnehmer; unbekannte Ids werden ignoriert.
            switch (item)
            {
                case Resource.Id.classifyAnimal:
                    TeilnehmerAendernAngefordert?.Invoke(teilnehmer);
                    break;

                case Resource.Id.removeTeilnehmer:
                    TeilnehmerLoeschenAngefordert?.Invoke(teilnehmer);
                    break;

                case Resource.Id.deleteTeilnehmer:
                    // Vom Adapter nur beim Demoteilnehmer angeboten: seine Bewertungen werden zurueckgesetzt.
                    DemoteilnehmerZurueckSetzenAngefordert?.Invoke();
                    break;
            }
        }
    }
}
