/*
 * Shows a form for entering a participant's name, address, birth date and team. It reports user
 * actions only through events, while a caller reads and writes the form through the properties.
 * OnCreateView looks up the widgets, attaches the handlers and raises FragmentInitialisiert last,
 * so the widget-backed members work only from then until OnDestroyView. Edits of the name and
 * first name forward the new text. Edits of the short team name only ask for validation, and the
 * OK button asks for registration. The birth date lives in _geburtsdatum and changes only by code
 * or through the date dialog, because its text field is disabled.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Droid.Views {
    public class FragmentTeilnehmerErfassen : StandardFragment, IViewTeilnehmerErfassen {

        #region Felder

        private Button _buttonOk;
        private EditText _edittextGeburtsdatum;
        private EditText _edittextMannschaftKurz;
        private EditText _edittextMannschaftLang;
        private EditText _edittextName;
        private EditText _edittextOrt;
        private EditText _edittextPlz;
        private EditText _edittextStrasse;
        private EditText _edittextVorname;
        private ImageButton _imageButtonDatePicker;
        private IMenuItem _mainMenuItemExit;
        private IMenuItem _mainMenuItemInfo;
        private IMenuItem _mainMenuItemReturn;
        /// <summary>
        /// The label shows only an abbreviation of the type, so the getter and the long-click check
        /// read this field rather than the label text.
        /// </summary>
        private TeilnehmerArt _teilnehmerArt;
        private TextView _textViewMannschaftInfo;
        private TextView _textViewTeilnehmerArt;
        private TextView _textViewTeilnehmerArtHint;
        private TextView _textViewWettbewerbName;
        private TextView _textViewWettbewerbDatum;
        private TextView _textViewTeilnehmerVorName;
        private TextView _textViewTeilnehmerNachname;
        private View _view;

        //Standard: 01.01.1970 = Min.Date artet in einer Exception aus
        private DateTime _geburtsdatum = DateTime.Now.AddYears(-5);

        #endregion Felder

        #region Konstruktoren

        public FragmentTeilnehmerErfassen()
            : base(typeof(FragmentTeilnehmerErfassen).Name) { }

        #endregion Konstruktoren

        #region Ereignisse

        public event Action AnmeldenTeilnehmerAngefordert;
        public event Action FragmentInitialisiert;
        public event Action MannschaftKurzValidierenAnfordern;
        public event Action<String> VergleichswettbewerberAnmeldungAngefordert;
        public event Action ZurueckZurTeilnehmerHauptansicht;

        /// <summary>
        /// Event kann vom Client genutzt werden, um direkt auf Änderungen der zu bearbeitenden Teilnehmer zu reagieren.
        /// </summary>
        public event Action<String> NamenWurdeGeaendert;

        public event Action<String> VornameWurdeGeaendert;
        public event Action MannschaftsInfoAngefordert;

        #endregion Ereignisse

        #region Eigenschaften

        public DateTime Geburtsdatum {
            get { return _geburtsdatum; }
            set {
                _geburtsdatum = value;
                // DateTime.MinValue stands for no date and clears the field. Any other value is
                // shown day first with two-digit day and month, so day 5 of month 3 becomes 05.03
                // followed by the four-digit year.
                _edittextGeburtsdatum.Text = value.Equals(DateTime.MinValue) ? String.Empty : value.ToString("dd.MM.yyyy");
            }
        }

        /// <summary>
        /// Like the other string properties, this reads and writes the widget directly, so it works
        /// only after OnCreateView has assigned the field; before that the field is null.
        /// </summary>
        public String MannschaftKurz {
            get { return _edittextMannschaftKurz.Text; }
            set { _edittextMannschaftKurz.Text = value; }
        }

        public String MannschaftLang {
            get { return _edittextMannschaftLang.Text; }
            set { _edittextMannschaftLang.Text = value; }
        }

        public String Name {
            get { return _edittextName.Text; }
            set { _edittextName.Text = value; }
        }

        public String Ort {
            get { return _edittextOrt.Text; }
            set { _edittextOrt.Text = value; }
        }

        public String Postleitzahl {
            get { return _edittextPlz.Text; }
            set { _edittextPlz.Text = value; }
        }

        public String Strasse {
            get { return _edittextStrasse.Text; }
            set { _edittextStrasse.Text = value; }
        }

        public TeilnehmerArt TeilnehmerArt {
            get {
                return _teilnehmerArt;
            }
            set {
                _teilnehmerArt = value;
                // Wettbewerber shows WB and Vergleichsbewerter shows VB. Any other value is stored
                // in the field but leaves the label text as it was.
                switch(value) {
                    case TeilnehmerArt.Wettbewerber:
                        _textViewTeilnehmerArt.Text = "WB";
                        break;

                    case TeilnehmerArt.Vergleichsbewerter:
                        _textViewTeilnehmerArt.Text = "VB";
                        break;
                }
            }
        }

        public String Vorname {
            get { return _edittextVorname.Text; }
            set { _edittextVorname.Text = value; }
        }

        public String Wettbewerbsname {
            get { return _textViewWettbewerbName.Text; }
            set { _textViewWettbewerbName.Text = value; }
        }

        public String Wettbewerbsdatum {
            get { return _textViewWettbewerbDatum.Text; }
            set { _textViewWettbewerbDatum.Text = value; }
        }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Locks the fields that identify the participant (first name, name, birth date with its
        /// picker button, and the type label), so only the address and team fields stay editable.
        /// </summary>
        public void BearbeitungAnsichtSetzen() {
            _edittextVorname.Enabled = false;
            _edittextName.Enabled = false;
            _edittextGeburtsdatum.Enabled = false;
            _imageButtonDatePicker.Enabled = false;
            _textViewTeilnehmerArt.Enabled = false;
        }

        public void FocusAufNameSetzen() {
            _edittextName.RequestFocus();
        }

        public void FocusAufOrtSetzen() {
            _edittextOrt.RequestFocus();
        }

        public void FocusAufPLZSetzen() {
            _edittextPlz.RequestFocus();
        }

        public void FocusAufStrasseSetzen() {
            _edittextStrasse.RequestFocus();
        }

        public void FocusAufVornameSetzen() {
            _edittextVorname.RequestFocus();
        }

        /// <summary>
        /// Invisible keeps the field's space in the layout, so showing or hiding the long team name
        /// does not shift the widgets below it.
        /// </summary>
        public void MannschaftLangAnzeigen(bool anzeigen) {
            if(anzeigen)
                _edittextMannschaftLang.Visibility = ViewStates.Visible;
            else
                _edittextMannschaftLang.Visibility = ViewStates.Invisible;
        }

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            // Without this call Android does not call OnCreateOptionsMenu or OnOptionsItemSelected
            // for this fragment.
            SetHasOptionsMenu(true);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
            inflater.Inflate(Resource.Menu.MainMenu, menu);

            _mainMenuItemReturn = menu.FindItem(Resource.Id.mainmenu_action_zurueck);
            _mainMenuItemInfo = menu.FindItem(Resource.Id.mainmenu_action_info);
            _mainMenuItemExit = menu.FindItem(Resource.Id.mainmenu_action_exit);
            // The exit entry is hidden here, so its empty case in OnOptionsItemSelected cannot be
            // chosen from this menu.
            _mainMenuItemExit.SetVisible(false);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Beschreibung siehe
        /// Abstract-Base-Class
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            // OnDestroyView drops the view, so each OnCreateView inflates a new one and every lookup
            // and event subscription below wires it once.
            if(_view == null) {
                _view = inflater.Inflate(Resource.Layout.FragmentTierBewertungErfassen, container, false);
            }

            _textViewWettbewerbName = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewWettbewerbName);
            _textViewWettbewerbDatum = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewWettbewerbDatum);
            _textViewTeilnehmerArt = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewTeilnehmerArt);

            _textViewMannschaftInfo = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewMannschaftInfo);

            _textViewTeilnehmerArtHint = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewTeilnehmerArtHint);

            _edittextName = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextName);
            // AfterTextChanged fires once the edit is applied, so listeners receive the new value.
            _edittextName.AfterTextChanged += (s, e) => {
                if(NamenWurdeGeaendert != null)
                    NamenWurdeGeaendert((s as EditText).Text);
            };

            _edittextVorname = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextVorname);
            _edittextVorname.AfterTextChanged += (s, e) => {
                if(VornameWurdeGeaendert != null)
                    VornameWurdeGeaendert((s as EditText).Text);
            };

            _imageButtonDatePicker = _view.FindViewById<ImageButton>(Resource.Id.TierBewertungErfassen_ImageButtonDatePicker);
            // The birth date field is disabled at once so it cannot be typed into; the picker
            // button is the user's way to change the date.
            _edittextGeburtsdatum = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextGeburtsdatum); _edittextGeburtsdatum.Enabled = false;

            _edittextStrasse = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextStrasse);
            _edittextPlz = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextPlz);
            _edittextOrt = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextOrt);

            _edittextMannschaftKurz = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextMannschaftKurz);
            // Only signals that the short team name changed; the subscriber reads the new value
            // through MannschaftKurz.
            _edittextMannschaftKurz.AfterTextChanged += (s, e) => {
                if(MannschaftKurzValidierenAnfordern != null)
                    MannschaftKurzValidierenAnfordern();
            };

            _edittextMannschaftLang = _view.FindViewById<EditText>(Resource.Id.TierBewertungErfassen_EditTextMannschaftLang);
            // Starts hidden until MannschaftLangAnzeigen(true) is called.
            _edittextMannschaftLang.Visibility = ViewStates.Invisible;

            _buttonOk = _view.FindViewById<Button>(Resource.Id.TierBewertungErfassen_ButtonOk);
            _buttonOk.Click += (s, e) => {
                if(AnmeldenTeilnehmerAngefordert != null)
                    AnmeldenTeilnehmerAngefordert();
            };

            // A long click on the type label offers the switch to Vergleichsbewerter only while
            // the participant is not one already. The entered password is passed as typed to
            // VergleichswettbewerberAnmeldungAngefordert, and the cancel action does nothing.
            _textViewTeilnehmerArt.LongClick += (s, e) => {
                if(TeilnehmerArt != TeilnehmerArt.Vergleichsbewerter)
                    DialogMitEingabefeldOkAbbruchAnzeigen("TeilnehmerArt", "Um sich als Vergleichsbewerter anzumelden, geben Sie bitte das Password ein:",
                        (password) => {
                            if(VergleichswettbewerberAnmeldungAngefordert != null)
                                VergleichswettbewerberAnmeldungAngefordert(password);
                        },
                        () => {
                        });
            };

            // A short click on the hint only explains that the switch is made by a long click on
            // the type label.
            _textViewTeilnehmerArtHint.Click += (s, e) => {
                NachrichtAnzeigen("Info", "Umschaltemöglichkeit auf Vergleichsbewerter per LongClick");
            };

            _imageButtonDatePicker.Click += DatumsauswahldialogZeigen;

            _textViewMannschaftInfo.Click += (s, e) => {
                if(MannschaftsInfoAngefordert != null)
                    MannschaftsInfoAngefordert();
            };

            _textViewTeilnehmerVorName = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewTeilnehmerVorname);
            _textViewTeilnehmerNachname = _view.FindViewById<TextView>(Resource.Id.TierBewertungErfassen_TextViewTeilnehmerNachname);

            _textViewTeilnehmerVorName.Click += MeldungFuerEingabeDerTeilnehmerVornamensAnzeigen;
            _textViewTeilnehmerNachname.Click += MeldungFuerEingabeDerTeilnehmerNachnamensAnzeigen;

            // Raised last, so subscribers find every widget looked up and can set the properties
            // at once.
            if(FragmentInitialisiert != null) FragmentInitialisiert();

            return _view;
        }

        public override void OnDestroyView() {
            _view = null;
            base.OnDestroyView();
        }

        private void MeldungFuerEingabeDerTeilnehmerNachnamensAnzeigen(object sender, EventArgs e) {
            NachrichtAnzeigen("Info", "Bei der Namenseingabe sind keine Umlaute erlaubt, da diese Infos als Verzeichnis- bzw. Dateinamen Verwendung finden.");
        }

        private void MeldungFuerEingabeDerTeilnehmerVornamensAnzeigen(object sender, EventArgs e) {
            NachrichtAnzeigen("Info", "Bei der Vornamenseingabe sind sind keine Umlaute erlaubt, da diese Infos als Verzeichnis- bzw. Dateinamen Verwendung finden.");
        }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            // The base result is ignored and true is always returned, so Android treats every item
            // as handled here.
            base.OnOptionsItemSelected(item);
            switch(item.ItemId) {
                case Resource.Id.mainmenu_action_zurueck:
                    // The keyboard is closed before the navigation event is raised, so it does not
                    // stay open over the next view.
                    TastaturFuerFokusiertesEditTextSchliessen();
                    ZurueckZurTeilnehmerHauptansicht();
                    break;

                case Resource.Id.mainmenu_action_info:
                    DialogInfoAnzeigen();
                    break;

                case Resource.Id.mainmenu_action_exit:
                    break;
            }
            return true;
        }

        private void DatumsauswahldialogZeigen(object sender, EventArgs e) {
            DateTime beginnOfTimes = new DateTime(1970, 1, 1);
            // Milliseconds from the start of the Unix epoch up to now, the unit DatePicker.MaxDate
            // expects, so no future birth date can be picked.
            Int64 maxDate = (Int64)(DateTime.Now - beginnOfTimes).TotalMilliseconds;
            // Android counts months from zero, so month 3 of _geburtsdatum opens the picker at
            // index 2. The null listener leaves reading the result to the OK button set below.
            var datePickerDialog = new DatePickerDialog(Activity, null, _geburtsdatum.Year, _geburtsdatum.Month - 1, _geburtsdatum.Day);
            // Blocking descendant focus keeps the picker's inner fields from taking focus and
            // opening the keyboard.
            datePickerDialog.DatePicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
            datePickerDialog.DatePicker.MaxDate = maxDate;
            datePickerDialog.SetButton("OK", (b, dialog) => {
                // Rebuilds the date from year, month and day at 00:00:00, so any time part of the
                // picker's DateTime is dropped.
                DateTime geburtsdatum = new DateTime(datePickerDialog.DatePicker.DateTime.Year, datePickerDialog.DatePicker.DateTime.Month, datePickerDialog.DatePicker.DateTime.Day, 0, 0, 0);
                _geburtsdatum = geburtsdatum;
                // Assigning through the property also writes the formatted text into the disabled
                // birth date field.
                Geburtsdatum = geburtsdatum;
            });

            // Hides the calendar, so only the date fields are shown in the dialog.
            datePickerDialog.DatePicker.CalendarViewShown = false;
            datePickerDialog.Show();
        }
        #endregion Methoden
    }
}
