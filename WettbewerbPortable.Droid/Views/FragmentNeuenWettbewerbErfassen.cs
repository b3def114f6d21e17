/*
 * Android form for one contest, connecting widgets and the presenter through
 * IViewNeuenWettbewerbErfassen. Text fields and check boxes are exposed directly as properties.
 * Date, time and age group are kept in the fields _datum, _zeit, _zeitWurdeGesetzt and
 * _altersgruppeOhne, which the picker dialogs and radio clicks update and the widgets only
 * display. User actions leave as events: text changes, age group choice, save and return. The
 * presenter answers by setting values, switching which age-group inputs are enabled, or calling a
 * ...Ungueltig method, which shows the message on the UI thread at the field or in a separate
 * error text.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Droid.Views
{
    /// <summary>
    /// Contest form: new, edit (SetEditModeView) or view only (AnzeigeModusAktivieren). The getters
    /// and setters read and write the widgets directly, so they work only after OnCreateView; the
    /// presenter sets the values in its FragmentInitialisiert handler, raised at the end of
    /// OnCreateView.
    /// </summary>
    public class FragmentNeuenWettbewerbErfassen : StandardFragment, IViewNeuenWettbewerbErfassen
    {
        public FragmentNeuenWettbewerbErfassen() : base(typeof(FragmentNeuenWettbewerbErfassen).Name)
        {
        }

        //Variablen
        Button _buttonDatum;
        Button _buttonSpeichern;
        Button _buttonZeit;
        CheckBox _checkBoxAltTiere1;
        CheckBox _checkBoxAltTiere2;
        CheckBox _checkBoxAltTiere3;
        CheckBox _checkBoxAltTiere4;
        CheckBox _checkBoxAltTiere5;
        CheckBox _checkBoxJungTiere1;
        CheckBox _checkBoxJungTiere2;
        CheckBox _checkBoxJungTiere3;
        CheckBox _checkBoxJungTiere4;
        CheckBox _checkBoxJungTiere5;
        CheckBox _checkBoxMannschaftswertung;
        CheckBox _checkBoxNotenVorschlag;
        EditText _editTextAltersgrenze;
        EditText _editTextAnzahlKuehe;
        EditText _editTextOrt;
        EditText _editTextPasswort;
        EditText _editTextWettbewerbName;
        RadioButton _radioButtonAltersgruppeJungAlt;
        RadioButton _radioButtonAltersgruppeOhne;
        /// <summary>
        /// Date, time and breed have no EditText to carry an Error, so their messages go to these
        /// ...Fehler text views.
        /// </summary>
        TextView _textViewDatumFehler;
        TextView _textViewRasse;
        TextView _textViewRasseFehler;
        TextView _textViewUeberschrift;
        TextView _textViewZeitFehler;
        View _view;

        // In view mode the Aktiviere... methods, which the presenter still calls after
        // AnzeigeModusAktivieren, must not enable fields again.
        bool _anzeigeModus = false;

        // The chosen age group; the radio buttons only show it.
        bool _altersgruppeOhne = true;

        // DateTime.MinValue means "no date set", which the presenter reports as invalid.
        DateTime _datum = DateTime.MinValue;
        /// <summary>
        /// Only the time of day of this value is ever read.
        /// </summary>
        DateTime _zeit = DateTime.MinValue;
        /// <summary>
        /// Tells "no time chosen" apart from a chosen midnight, which _zeit alone cannot do.
        /// </summary>
        bool _zeitWurdeGesetzt = false;

        //Ereignisse
        public event Action AltersgruppeJungAltGesetzt;
        /// <summary>
        /// These two are raised only by user clicks on the radio buttons, never by the
        /// AltersgruppeOhne setter.
        /// </summary>
        public event Action AltersgruppeOhneGesetzt;
        public event Action FragmentAdministratorAngefordert;
        /// <summary>
        /// Raised at the end of every OnCreateView, so again whenever the view is recreated.
        /// </summary>
        public event Action FragmentInitialisiert;
        /// <summary>
        /// Carries the field's current text after every change.
        /// </summary>
        public event Action<String> WettbewerbsOrtWurdeGeaendert;
        public event Action<String> WettbewerbsNameWurdeGeaendert;
        public event Action WettbewerbSpeichernAngefordert;

        //Eigenschaften

        public String Name
        {
            get { return _editTextWettbewerbName.Text; }
            set { _editTextWettbewerbName.Text = value; }
        }

        public String Ort
        {
            get { return _editTextOrt.Text; }
            set { _editTextOrt.Text = value; }
        }

        /// <summary>
        /// Write-only; the value is read back only through WettbewerbsDatumUndUhrzeit. Setting a
        /// date also hides an earlier date error.
        /// </summary>
        public DateTime Datum
        {
            set
            {
                _datum = value;
                _buttonDatum.Text = value.ToString("dd.MM.yyyy");
                _textViewDatumFehler.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Setting Zeit, even to midnight, marks the time as chosen.
        /// </summary>
        public DateTime Zeit
        {
            set
            {
                _zeit = value;
                _zeitWurdeGesetzt = true;
                // HH:mm is the 24-hour format, matching the 24-hour time picker below.
                _buttonZeit.Text = value.ToString("HH:mm");
                _textViewZeitFehler.Visibility = ViewStates.Gone;
            }
        }

        public Boolean ZeitWurdeGesetzt
        {
            get { return _zeitWurdeGesetzt; }
        }

        /// <summary>
        /// Day from Datum, time of day from Zeit. Without a date DateTime.MinValue, which the
        /// presenter reports as a missing date; without a time 00:00.
        /// </summary>
        public DateTime WettbewerbsDatumUndUhrzeit
        {
            get
            {
                if (_datum <= DateTime.MinValue)
                    return DateTime.MinValue;

                if (!_zeitWurdeGesetzt)
                    return _datum.Date;

                // Example: _datum at any hour plus _zeit at 14:30 gives that day at 14:30. The day
                // part of _zeit, which the picker sets to today, is dropped.
                return _datum.Date.Add(_zeit.TimeOfDay);
            }
        }

        /// <summary>
        /// The presenter saves the breed from its own value (new: HOL, edit: the stored breed) and
        /// reads only the length here, so the name is shown and cannot be chosen.
        /// </summary>
        public String Rasse
        {
            get { return _textViewRasse.Text; }
            set
            {
                // Setting a breed also hides an earlier breed error.
                _textViewRasse.Text = value;
                _textViewRasseFehler.Visibility = ViewStates.Gone;
            }
        }

        public String Passwort
        {
            get { return _editTextPasswort.Text; }
            set { _editTextPasswort.Text = value; }
        }

        /// <summary>
        /// An empty or invalid field gives 0, which the presenter reports as a missing number.
        /// </summary>
        public int AnzahlKuehe
        {
            get
            {
                int anzahl;
                // "12" gives 12. Empty text, letters, or a number outside the Int32 range give 0.
                // Text such as "-3" parses and is returned as -3.
                if (Int32.TryParse(_editTextAnzahlKuehe.Text, out anzahl))
                    return anzahl;
                return 0;
            }
            // 0 and negatives leave the field empty, so a stored 0 shows as an empty field, not as
            // "0".
            set { _editTextAnzahlKuehe.Text = value > 0 ? value.ToString() : String.Empty; }
        }

        /// <summary>
        /// An empty or invalid field gives -1, which the presenter reports as a missing age limit.
        /// </summary>
        public int Altersgrenze
        {
            get
            {
                int altersgrenze;
                if (Int32.TryParse(_editTextAltersgrenze.Text, out altersgrenze))
                    return altersgrenze;
                return -1;
            }
            // Unlike AnzahlKuehe, 0 is a valid limit and is shown; only negatives leave the field
            // empty. An empty field reads as -1 and writes back as empty.
            set { _editTextAltersgrenze.Text = value >= 0 ? value.ToString() : String.Empty; }
        }

        public Boolean NotenVorschlag
        {
            get { return _checkBoxNotenVorschlag.Checked; }
            set { _checkBoxNotenVorschlag.Checked = value; }
        }

        public Boolean Mannschaftswertung
        {
            get { return _checkBoxMannschaftswertung.Checked; }
            set { _checkBoxMannschaftswertung.Checked = value; }
        }

        /// <summary>
        /// Plain pass-throughs to the check boxes. Whether the user can change them depends on the
        /// age-group enabling below.
        /// </summary>
        public Boolean JungTiere1
        {
            get { return _checkBoxJungTiere1.Checked; }
            set { _checkBoxJungTiere1.Checked = value; }
        }

        public Boolean JungTiere2
        {
            get { return _checkBoxJungTiere2.Checked; }
            set { _checkBoxJungTiere2.Checked = value; }
        }

        public Boolean JungTiere3
        {
            get { return _checkBoxJungTiere3.Checked; }
            set { _checkBoxJungTiere3.Checked = value; }
        }

        public Boolean JungTiere4
        {
            get { return _checkBoxJungTiere4.Checked; }
            set { _checkBoxJungTiere4.Checked = value; }
        }

        public Boolean JungTiere5
        {
            get { return _checkBoxJungTiere5.Checked; }
            set { _checkBoxJungTiere5.Checked = value; }
        }

        public Boolean AltTiere1
        {
            get { return _checkBoxAltTiere1.Checked; }
            set { _checkBoxAltTiere1.Checked = value; }
        }

        public Boolean AltTiere2
        {
            get { return _checkBoxAltTiere2.Checked; }
            set { _checkBoxAltTiere2.Checked = value; }
        }

        public Boolean AltTiere3
        {
            get { return _checkBoxAltTiere3.Checked; }
            set { _checkBoxAltTiere3.Checked = value; }
        }

        public Boolean AltTiere4
        {
            get { return _checkBoxAltTiere4.Checked; }
            set { _checkBoxAltTiere4.Checked = value; }
        }

        public Boolean AltTiere5
        {
            get { return _checkBoxAltTiere5.Checked; }
            set { _checkBoxAltTiere5.Checked = value; }
        }

        /// <summary>
        /// true: no age group (number of cows), false: age groups young/old.
        /// </summary>
        public Boolean AltersgruppeOhne
        {
            get { return _altersgruppeOhne; }
            set
            {
                // Both radio buttons are set explicitly, so their checked states always mirror
                // this field.
                _altersgruppeOhne = value;
                _radioButtonAltersgruppeOhne.Checked = value;
                _radioButtonAltersgruppeJungAlt.Checked = !value;
            }
        }

        //Standart-Methoden

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Needed so the menu callbacks below are called for this fragment.
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);
            // This view has no exit event.
            menu.FindItem(Resource.Id.menu_exit).SetVisible(false);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _view = inflater.Inflate(Resource.Layout.fragment_neuen_wettbewerb_erfassen, container, false);

            _textViewUeberschrift = _view.FindViewById<TextView>(Resource.Id.textViewUeberschrift);

            _editTextWettbewerbName = _view.FindViewById<EditText>(Resource.Id.editTextWettbewerbName);
            // Text the presenter sets raises the event too; the presenter checks only after
            // loading the values.
            _editTextWettbewerbName.AfterTextChanged += (s, e) => WettbewerbsNameWurdeGeaendert?.Invoke(Name);

            _editTextOrt = _view.FindViewById<EditText>(Resource.Id.editTextOrt);
            // Like the name field, text set in code raises this event too.
            _editTextOrt.AfterTextChanged += (s, e) => WettbewerbsOrtWurdeGeaendert?.Invoke(Ort);

            _buttonDatum = _view.FindViewById<Button>(Resource.Id.buttonDatum);
            _buttonDatum.Click += DatumsauswahldialogZeigen;
            _textViewDatumFehler = _view.FindViewById<TextView>(Resource.Id.textViewDatumFehler);

            _buttonZeit = _view.FindViewById<Button>(Resource.Id.buttonZeit);
            _buttonZeit.Click += ZeitauswahldialogZeigen;
            _textViewZeitFehler = _view.FindViewById<TextView>(Resource.Id.textViewZeitFehler);

            _textViewRasse = _view.FindViewById<TextView>(Resource.Id.textViewRasse);
            _textViewRasseFehler = _view.FindViewById<TextView>(Resource.Id.textViewRasseFehler);

            _editTextPasswort = _view.FindViewById<EditText>(Resource.Id.editTextPasswort);
            _editTextAnzahlKuehe = _view.FindViewById<EditText>(Resource.Id.editTextAnzahlKuehe);
            // These numbers are parsed only when the getters are read; nothing checks them while
            // the user types.
            _editTextAltersgrenze = _view.FindViewById<EditText>(Resource.Id.editTextAltersgrenze);

            // Click, not CheckedChange: only the user's choice reports the age group, not the
            // setting by the Aktiviere... methods.
            _radioButtonAltersgruppeOhne = _view.FindViewById<RadioButton>(Resource.Id.radioButtonAltersgruppeOhne);
            _radioButtonAltersgruppeOhne.Click += (s, e) => AltersgruppeGewaehlt(true);
            _radioButtonAltersgruppeJungAlt = _view.FindViewById<RadioButton>(Resource.Id.radioButtonAltersgruppeJungAlt);
            _radioButtonAltersgruppeJungAlt.Click += (s, e) => AltersgruppeGewaehlt(false);

            // The check boxes get no listeners; their state is read only through the properties.
            _checkBoxJungTiere1 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxJungTiere1);
            _checkBoxJungTiere2 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxJungTiere2);
            _checkBoxJungTiere3 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxJungTiere3);
            _checkBoxJungTiere4 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxJungTiere4);
            _checkBoxJungTiere5 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxJungTiere5);
            _checkBoxAltTiere1 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxAltTiere1);
            _checkBoxAltTiere2 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxAltTiere2);
            _checkBoxAltTiere3 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxAltTiere3);
            _checkBoxAltTiere4 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxAltTiere4);
            _checkBoxAltTiere5 = _view.FindViewById<CheckBox>(Resource.Id.checkBoxAltTiere5);

            _checkBoxNotenVorschlag = _view.FindViewById<CheckBox>(Resource.Id.checkBoxNotenVorschlag);
            _checkBoxMannschaftswertung = _view.FindViewById<CheckBox>(Resource.Id.checkBoxMannschaftswertung);

            _buttonSpeichern = _view.FindViewById<Button>(Resource.Id.buttonSpeichern);
            _buttonSpeichern.Click += (s, e) =>
            {
                // The presenter reports only the first error, so older messages of other fields
                // are cleared first.
                FehlermeldungenZuruecksetzen();
                WettbewerbSpeichernAngefordert?.Invoke();
            };

            // Last, so the presenter's handler can set every field.
            FragmentInitialisiert?.Invoke();

            return _view;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            // There is no menu_exit case, because that item is hidden in this view.
            switch (item.ItemId)
            {
                case Resource.Id.menu_return:
                    // Called before the switch, while this fragment and its focused field are
                    // still shown.
                    TastaturFuerFokusiertesEditTextSchliessen();
                    // Leaves without saving; the presenter is not asked to save first.
                    FragmentAdministratorAngefordert?.Invoke();
                    break;

                case Resource.Id.menu_info:
                    DialogInfoAnzeigen();
                    break;
            }
            return true;
        }

        //public methods

        /// <summary>
        /// Editing a stored contest. The age group cannot be changed: on saving, the presenter takes
        /// over the ids of the stored young/old animals and expects them to exist.
        /// </summary>
        public void SetEditModeView()
        {
            // Widget changes go through RunOnUiThread, so the presenter may call this from any
            // thread. Activity is null while the fragment is detached, so the fragment must be
            // attached.
            Activity.RunOnUiThread(() =>
            {
                _textViewUeberschrift.Text = "Wettbewerb bearbeiten";
                _buttonSpeichern.Text = "Aktualisieren";
                _radioButtonAltersgruppeOhne.Enabled = false;
                _radioButtonAltersgruppeJungAlt.Enabled = false;
            });
        }

        /// <summary>
        /// View only: every input disabled, no saving. Back is still through the menu.
        /// </summary>
        public void AnzeigeModusAktivieren()
        {
            // Set at once, not inside the posted lambda. Any Aktiviere... lambda that runs after
            // this line already sees view mode, even one posted earlier.
            _anzeigeModus = true;
            Activity.RunOnUiThread(() =>
            {
                _textViewUeberschrift.Text = "Wettbewerb ansehen";

                _editTextWettbewerbName.Enabled = false;
                _editTextOrt.Enabled = false;
                _buttonDatum.Enabled = false;
                _buttonZeit.Enabled = false;
                _editTextPasswort.Enabled = false;
                _radioButtonAltersgruppeOhne.Enabled = false;
                _radioButtonAltersgruppeJungAlt.Enabled = false;
                _checkBoxNotenVorschlag.Enabled = false;
                _checkBoxMannschaftswertung.Enabled = false;

                // Both groups' inputs are disabled, whichever age group is chosen.
                EigenschaftenAltersgruppeOhneFreigeben(false);
                EigenschaftenAltersgruppeJungAltFreigeben(false);

                // Gone instead of disabled, so saving cannot be triggered and the button takes no
                // space.
                _buttonSpeichern.Visibility = ViewStates.Gone;
            });
        }

        public void AktiviereEigenschaftenAltersgruppeOhne()
        {
            Activity.RunOnUiThread(() =>
            {
                // The group is still recorded and shown in view mode; only the enabling is
                // skipped.
                AltersgruppeOhne = true;
                if (_anzeigeModus)
                    return;

                // Only one group's inputs are editable at a time: the cow count for no age group,
                // or the age limit and the ten check boxes for young/old.
                EigenschaftenAltersgruppeOhneFreigeben(true);
                EigenschaftenAltersgruppeJungAltFreigeben(false);
            });
        }

        public void AktiviereEigenschaftenAltersgruppeJungAlt()
        {
            Activity.RunOnUiThread(() =>
            {
                AltersgruppeOhne = false;
                if (_anzeigeModus)
                    return;

                EigenschaftenAltersgruppeOhneFreigeben(false);
                EigenschaftenAltersgruppeJungAltFreigeben(true);
            });
        }

        /// <summary>
        /// Each ...Ungueltig method chooses how its message appears: EditText fields get the Error
        /// marker, while breed, date and time use their own text views.
        /// </summary>
        public void AnzahlKueheUngueltig(string fehlerMeldung)
        {
            FehlerAmFeldAnzeigen(_editTextAnzahlKuehe, fehlerMeldung);
        }

        public void PasswordUngueltig(string fehlerMeldung)
        {
            FehlerAmFeldAnzeigen(_editTextPasswort, fehlerMeldung);
        }

        public void WettbewerbsnameUngueltig(String fehlerMeldung)
        {
            FehlerAmFeldAnzeigen(_editTextWettbewerbName, fehlerMeldung);
        }

        public void AltersgrenzeUngueltig(String fehlerMeldung)
        {
            FehlerAmFeldAnzeigen(_editTextAltersgrenze, fehlerMeldung);
        }

        public void OrtUngueltig(String fehlerMeldung)
        {
            FehlerAmFeldAnzeigen(_editTextOrt, fehlerMeldung);
        }

        public void RasseUngueltig(String fehlerMeldung)
        {
            FehlerTextAnzeigen(_textViewRasseFehler, fehlerMeldung);
        }

        public void DatumUngueltig(String fehlerMeldung)
        {
            FehlerTextAnzeigen(_textViewDatumFehler, fehlerMeldung);
        }

        public void ZeitUngueltig(String fehlerMeldung)
        {
            FehlerTextAnzeigen(_textViewZeitFehler, fehlerMeldung);
        }

        //private methods

        private void EigenschaftenAltersgruppeOhneFreigeben(bool freigeben)
        {
            _editTextAnzahlKuehe.Enabled = freigeben;
        }

        private void EigenschaftenAltersgruppeJungAltFreigeben(bool freigeben)
        {
            _editTextAltersgrenze.Enabled = freigeben;
            _checkBoxJungTiere1.Enabled = freigeben;
            _checkBoxJungTiere2.Enabled = freigeben;
            _checkBoxJungTiere3.Enabled = freigeben;
            _checkBoxJungTiere4.Enabled = freigeben;
            _checkBoxJungTiere5.Enabled = freigeben;
            _checkBoxAltTiere1.Enabled = freigeben;
            _checkBoxAltTiere2.Enabled = freigeben;
            _checkBoxAltTiere3.Enabled = freigeben;
            _checkBoxAltTiere4.Enabled = freigeben;
            _checkBoxAltTiere5.Enabled = freigeben;
        }

        /// <summary>
        /// Both error helpers post to the UI thread, so errors may be reported from any thread.
        /// </summary>
        private void FehlerAmFeldAnzeigen(EditText editText, String fehlerMeldung)
        {
            Activity.RunOnUiThread(() =>
            {
                // With the focus, Android shows the message at the field.
                editText.RequestFocus();
                // FehlermeldungenZuruecksetzen sets this back to null at the next save attempt.
                editText.Error = fehlerMeldung;
            });
        }

        private void FehlerTextAnzeigen(TextView textView, String fehlerMeldung)
        {
            Activity.RunOnUiThread(() =>
            {
                // The text is set before the view is shown, so an older message never flashes.
                textView.Text = fehlerMeldung;
                textView.Visibility = ViewStates.Visible;
            });
        }

        /// <summary>
        /// Called only from the save click handler, which already runs on the UI thread, so the
        /// widgets are changed directly.
        /// </summary>
        private void FehlermeldungenZuruecksetzen()
        {
            _editTextWettbewerbName.Error = null;
            _editTextOrt.Error = null;
            _editTextPasswort.Error = null;
            _editTextAnzahlKuehe.Error = null;
            _editTextAltersgrenze.Error = null;
            _textViewDatumFehler.Visibility = ViewStates.Gone;
            _textViewZeitFehler.Visibility = ViewStates.Gone;
            _textViewRasseFehler.Visibility = ViewStates.Gone;
        }

        //Ereignisverarbeiter

        private void AltersgruppeGewaehlt(bool ohne)
        {
            // The choice is stored first, so the presenter's handler already reads the new
            // AltersgruppeOhne.
            AltersgruppeOhne = ohne;
            if (ohne)
                AltersgruppeOhneGesetzt?.Invoke();
            else
                AltersgruppeJungAltGesetzt?.Invoke();
        }

        private void DatumsauswahldialogZeigen(object sender, EventArgs e)
        {
            // A date chosen before reopens in the dialog; otherwise the dialog starts on today.
            DateTime vorbelegung = _datum > DateTime.MinValue ? _datum : DateTime.Today;
            // DatePickerDialog months count from 0, hence Month - 1.
            var datePickerDialog = new DatePickerDialog(Activity, DatumGewaehlt, vorbelegung.Year, vorbelegung.Month - 1, vorbelegung.Day);
            datePickerDialog.Show();
        }

        private void DatumGewaehlt(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // .Date drops any time part, so _datum holds midnight of the chosen day.
            Datum = e.Date.Date;
        }

        private void ZeitauswahldialogZeigen(object sender, EventArgs e)
        {
            // A time chosen before reopens in the dialog; otherwise the dialog starts at the
            // current time.
            DateTime vorbelegung = _zeitWurdeGesetzt ? _zeit : DateTime.Now;
            // true selects 24-hour mode, matching the HH:mm text on the button.
            var timePickerDialog = new TimePickerDialog(Activity, ZeitGewaehlt, vorbelegung.Hour, vorbelegung.Minute, true);
            timePickerDialog.Show();
        }

        /// <summary>
        /// Example: HourOfDay 14 and Minute 30 give today at 14:30, and the button then shows
        /// 14:30.
        /// </summary>
        private void ZeitGewaehlt(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Only the time of day counts; the day comes from Datum.
            Zeit = DateTime.Today.AddHours(e.HourOfDay).AddMinutes(e.Minute);
        }
    }
}
