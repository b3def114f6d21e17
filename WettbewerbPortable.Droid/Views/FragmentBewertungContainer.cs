/*
 * Shows one scoring form with five switchable sections (Milchtyp, Koerper, Fundament, Euter,
 * Gesamt), turns user actions into parameterless events, and exposes every form field as an int
 * property through the implemented view interfaces. OnCreateView inflates the layout, finds the
 * shared controls, wires the tab and navigation buttons and then raises FragmentInitialisiert. The
 * per-section *ControlsInitialisieren methods look up that section's fields in the same _view, so
 * they can only run after OnCreateView. Any text change in a field goes through AfterTextChanged
 * to ValidateValue, which works only while the edit mode flag is on: it checks length and range,
 * clears bad input, reports errors through FehlerMeldungAnzeigen and, on success, moves focus on
 * and raises BewertungsfeldWurdeAktualisiert for every field except the two-digit 65–88 ones. The
 * *Laden and ReiterNachDemSchalten* methods keep one section's tables visible and one tab checked.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.Ansichten;
using Android.App;
using CompoundButton = Android.Widget.CompoundButton;

namespace WettbewerbPortable.Droid.Views
{
    /// <summary>
    /// Implements the container interface and one view interface per section, so this single
    /// instance serves all five sections. All section fields live in one inflated layout; switching
    /// sections only changes their visibility and never re-inflates anything.
    /// </summary>
    public class FragmentBewertungContainer : StandardFragment, IViewBewertungContainer, IViewBewertungMilchtyp, IViewBewertungFundament, IViewBewertungGesamt,IViewBewertungKoerper, IViewBewertungEuter
    {
        #region Eigenschaften

            /// <summary>
            /// Passes its own class name to the base constructor. No controls exist yet; they are
            /// found in OnCreateView and the *ControlsInitialisieren methods.
            /// </summary>
            public FragmentBewertungContainer() : base(nameof(FragmentBewertungContainer))
            {
            }

            /// <summary>
            /// Reads and writes _textViewTier directly, so it works only after OnCreateView has
            /// looked that TextView up.
            /// </summary>
            public string Tier {
                get => _textViewTier.Text;
                set => _textViewTier.Text = value;
            }
            #region Ereignisse

                /// <summary>
                /// Each section tab's Click handler raises its matching …Angefordert event. The
                /// handler does not change the tab's checked state; the ReiterNachDemSchalten*
                /// methods do that.
                /// </summary>
                public event Action BewertungKategorieEuterAngefordert;

                public event Action BewertungKategorieFundamentAngefordert;

                public event Action BewertungKategorieGesamtAngefordert;

                public event Action BewertungKategorieKoerperAngefordert;

                public event Action BewertungKategorieMilchtypAngefordert;

                /// <summary>
                /// Raised by the Vor and Zurueck buttons. The *LayoutAnzeigen methods decide per
                /// section which of these buttons can be seen.
                /// </summary>
                public event Action BewertungKategorieWechselVorAngefordert;

                public event Action BewertungKategorieWechselZurueckAngefordert;

                /// <summary>
                /// Raised only by the OK button, and only GesamtLayoutAnzeigen makes that button
                /// visible.
                /// </summary>
                public event Action BewertungSpeichernAngefordert;

                /// <summary>
                /// This class never raises it directly. NotenvorschlagBerechnenAktivieren chains
                /// its subscribers into BewertungsfeldWurdeAktualisiert.
                /// </summary>
                public event Action NotenvorschlagBerechnenAngefordert;

                /// <summary>
                /// Raised on every checkbox state change and after a successful validation of a
                /// one-digit field or of Groesse. It is not raised for the 65–88 fields, which pass
                /// null as their follow-up action.
                /// </summary>
                public event Action BewertungsfeldWurdeAktualisiert;

                /// <summary>
                /// Raised only from the options menu's return item, after the keyboard of the
                /// focused field has been closed.
                /// </summary>
                public event Action ZurueckZurTieransichtAngefordert;

                /// <summary>
                /// Raised at the end of each OnCreateView, once _view and the shared controls are
                /// set, so its handlers can already use _view, for example to run the
                /// *ControlsInitialisieren methods.
                /// </summary>
                public event Action FragmentInitialisiert;

                /// <summary>
                /// Carries the validation messages built in IsLengthValid and IsValueValid. The
                /// string is the finished message text.
                /// </summary>
                public event Action<string> FehlerMeldungAnzeigen;
            #endregion
            /// <summary> Ladet das Layout für die Kategorie Euter.</summary>
            public void EuterLaden()
            {
                // The four other sections are hidden first. The *Verstecken methods touch only
                // their tables, so the navigation buttons are set by the final *Anzeigen call
                // alone.
                MilchtypLayoutVerstecken();
                KoerperLayoutVerstecken();
                FundamentLayoutVerstecken();
                GesamtLayoutVerstecken();
                EuterLayoutAnzeigen();
            }
            /// <summary> Ladet das Layout für die Kategorie Fundament.</summary>
            public void FundamentLaden()
            {
                // Same hide-then-show pattern. FundamentLayoutAnzeigen shows Vor and Zurueck and
                // removes OK.
                MilchtypLayoutVerstecken();
                KoerperLayoutVerstecken();
                EuterLayoutVerstecken();
                GesamtLayoutVerstecken();
                FundamentLayoutAnzeigen();
            }
            /// <summary> Ladet das Layout für die Kategorie Gesamt.</summary>
            public void GesamtLaden()
            {
                // Gesamt is the only section whose *Anzeigen removes Vor and shows OK, so a save
                // can only be requested from here.
                MilchtypLayoutVerstecken();
                KoerperLayoutVerstecken();
                FundamentLayoutVerstecken();
                EuterLayoutVerstecken();
                GesamtLayoutAnzeigen();
            }
            /// <summary> Ladet das Layout für die Kategorie Körper.</summary>
            public void KoerperLaden()
            {
                // Same hide-then-show pattern as the other sections, with Koerper as the visible
                // one.
                MilchtypLayoutVerstecken();
                FundamentLayoutVerstecken();
                EuterLayoutVerstecken();
                GesamtLayoutVerstecken();
                KoerperLayoutAnzeigen();
            }
            /// <summary> Ladet das Layout für die Kategorie Milchtyp (ebenso initial).</summary>
            public void MilchtypLaden()
            {
                // Same hide-then-show pattern. MilchtypLayoutAnzeigen is the only one that hides
                // Zurueck.
                KoerperLayoutVerstecken();
                FundamentLayoutVerstecken();
                EuterLayoutVerstecken();
                GesamtLayoutVerstecken();
                MilchtypLayoutAnzeigen();
            }

            public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
            {
                // Inflates the shared main menu and keeps references to three of its items. Info
                // and Exit are hidden for this screen, which leaves the return item as the only
                // visible one of the three.
                inflater.Inflate(Resource.Menu.main, menu);
                _mainMenuItemReturn = menu.FindItem(Resource.Id.action_return);
                _mainMenuItemInfo = menu.FindItem(Resource.Id.action_info);
                _mainMenuItemExit = menu.FindItem(Resource.Id.action_exit);

                _mainMenuItemInfo.SetVisible(false);
                _mainMenuItemExit.SetVisible(false);

                base.OnCreateOptionsMenu(menu, inflater);
            }

            public override bool OnOptionsItemSelected(IMenuItem item)
            {
                // The base handler runs first, but its result is ignored. This method returns true
                // for every item, so each selection counts as handled here.
                base.OnOptionsItemSelected(item);

                switch (item.ItemId)
                {
                    case Resource.Id.action_return:

                        // The keyboard of the focused field is closed before the view switch is
                        // requested.
                        TastaturFuerFokusiertesEditTextSchliessen();
                        ZurueckZurTieransichtAngefordert?.Invoke();
                        break;
                }
                return true;
            }
            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                // Without this call Android does not call OnCreateOptionsMenu for this fragment,
                // and the return item would never appear.
                SetHasOptionsMenu(true);
            }
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // OnDestroyView drops the view, so each OnCreateView inflates and wires a new one.
                if (_view == null)
                {
                    // The layout is inflated without being attached to container, because Android
                    // adds the returned view itself.
                    _view = inflater.Inflate(Resource.Layout.content_fragment_bewertung_container, container, false);
                }

                #region Eventhandling

                // OnDestroyView clears this event again, so each view has one handler.
                FehlerMeldungAnzeigen += message => NachrichtAnzeigen("Fehler", message);
  
                #endregion
                _scrollViewBewertung = _view.FindViewById<ScrollView>(Resource.Id.scrollViewBewertung);
                // Each newly created view starts scrolled to the top.
                _scrollViewBewertung.ScrollTo(0,0);

                // These are looked up again in every OnCreateView because a new view replaces the
                // old one. The section input fields are looked up separately by the
                // *ControlsInitialisieren methods.
                _tableLayoutMerkmaleMilchtyp = _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMerkmaleMilchtyp);
                _tableLayoutMerkmaleKoerper= _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMerkmaleKoerper);
                _tableLayoutMerkmaleFundament= _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMerkmaleFundament);
                _tableLayoutMerkmaleEuter= _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMerkmaleEuter);

                _tableLayoutMerkmaleGesamt = _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMerkmaleGesamt);

                _tableLayoutMaengelMilchtyp = _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMaengelMilchtyp);
                _tableLayoutMaengelKoerper= _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMaengelKoerper);
                _tableLayoutMaengelFundament= _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMaengelFundament);
                _tableLayoutMaengelEuter= _view.FindViewById<TableLayout>(Resource.Id.tableLayoutMaengelEuter);

                _textViewTier = _view.FindViewById<TextView>(Resource.Id.textViewTier);
                _toggleButtonMilchtyp = _view.FindViewById<ToggleButton>(Resource.Id.toggleButtonMilchtyp);
                _toggleButtonKoerper = _view.FindViewById<ToggleButton>(Resource.Id.toggleButtonKoerper);
                _toggleButtonFundament = _view.FindViewById<ToggleButton>(Resource.Id.toggleButtonFundament);
                _toggleButtonEuter = _view.FindViewById<ToggleButton>(Resource.Id.toggleButtonEuter);
                _toggleButtonGesamt = _view.FindViewById<ToggleButton>(Resource.Id.toggleButtonGesamt);
                _buttonVor = _view.FindViewById<Button>(Resource.Id.buttonVor);
                _buttonZurueck = _view.FindViewById<Button>(Resource.Id.buttonZurueck);
                _buttonOK = _view.FindViewById<Button>(Resource.Id.buttonOK);

                #region Eventhandling
                // The handlers attach only to the controls of the new view, so rebuilding the view
                // does not stack click handlers on the same button.
                _toggleButtonMilchtyp.Click += toggleButtonMilchtyp_Click;
                _toggleButtonKoerper.Click += toggleButtonKoerper_Click;
                _toggleButtonFundament.Click += toggleButtonFundament_Click;
                _toggleButtonEuter.Click += toggleButtonEuter_Click;
                _toggleButtonGesamt.Click += toggleButtonGesamt_Click;
                _buttonVor.Click += buttonVor_Click;
                _buttonZurueck.Click += buttonZurueck_Click;
                _buttonOK.Click += buttonOK_Click;
                FragmentInitialisiert?.Invoke();
                #endregion

                return _view;
            }
            public override void OnDestroyView()
            {
                // Removes every subscriber of FehlerMeldungAnzeigen, not only the one added in
                // OnCreateView. All other events keep their subscribers across view rebuilds.
                FehlerMeldungAnzeigen = null;
                // With _view null, the next OnCreateView inflates a new layout. The control fields
                // keep pointing at the old views until they are looked up again.
                _view = null;
                base.OnDestroyView();
            }
            public void ReiterNachDemSchaltenVonEuterAufraeumen()
            {
                // A ToggleButton flips its own state when clicked, so a click on the Euter tab
                // while it is already active unchecks it. This re-checks it and then unchecks the
                // four other tabs, so exactly one tab stays checked.
                if (!_toggleButtonEuter.Checked)
                {
                    _toggleButtonEuter.Checked = true;
                }
                _toggleButtonMilchtyp.Checked = false;
                _toggleButtonKoerper.Checked = false;
                _toggleButtonFundament.Checked = false;
                _toggleButtonGesamt.Checked = false;
            }

            public void ReiterNachDemSchaltenVonFundamentAufraeumen()
            {
                // Same rule as for Euter, with Fundament as the tab that must end up checked.
                if (!_toggleButtonFundament.Checked)
                {
                    _toggleButtonFundament.Checked = true;
                }
                _toggleButtonMilchtyp.Checked = false;
                _toggleButtonKoerper.Checked = false;
                _toggleButtonEuter.Checked = false;
                _toggleButtonGesamt.Checked = false;
            }

            public void ReiterNachDemSchaltenVonGesamtAufraeumen()
            {
                // Same rule, with Gesamt as the tab that must end up checked.
                if (!_toggleButtonGesamt.Checked)
                {
                    _toggleButtonGesamt.Checked = true;
                }
                _toggleButtonMilchtyp.Checked = false;
                _toggleButtonKoerper.Checked = false;
                _toggleButtonFundament.Checked = false;
                _toggleButtonEuter.Checked = false;
            }

            public void ReiterNachDemSchaltenVonKoerperAufraeumen()
            {
                // Same rule, with Koerper as the tab that must end up checked.
                if (!_toggleButtonKoerper.Checked)
                {
                    _toggleButtonKoerper.Checked = true;
                }
                _toggleButtonMilchtyp.Checked = false;
                _toggleButtonFundament.Checked = false;
                _toggleButtonEuter.Checked = false;
                _toggleButtonGesamt.Checked = false;
            }

            public void ReiterNachDemSchaltenVonMilchtypAufraeumen()
            {
                // Same rule, with Milchtyp as the tab that must end up checked.
                if (!_toggleButtonMilchtyp.Checked)
                {
                    _toggleButtonMilchtyp.Checked = true;
                }

                _toggleButtonEuter.Checked = false;
                _toggleButtonFundament.Checked = false;
                _toggleButtonGesamt.Checked = false;
                _toggleButtonKoerper.Checked = false;
            }
            public void ScrollenZumAnfang()
            {
                // Null-conditional, so it does nothing before the first OnCreateView has found the
                // ScrollView.
                _scrollViewBewertung?.ScrollTo(0, 0);
            }
            void buttonOK_Click(object sender, EventArgs e)
            {
                // The OK, Vor and Zurueck handlers only forward to events. The subscribers decide
                // what gets saved and which section comes next.
                BewertungSpeichernAngefordert?.Invoke();
            }

            void buttonVor_Click(object sender, EventArgs e)
            {
                BewertungKategorieWechselVorAngefordert?.Invoke();
            }

            void buttonZurueck_Click(object sender, EventArgs e)
            {
                BewertungKategorieWechselZurueckAngefordert?.Invoke();
            }

            private void FocusAufNaechstesEditTextSetzen(int editTextId)
            {
                // NextFocusDownId is -1 when no next field is set in the layout, so ids of 0 or
                // below mean there is nowhere to move.
                if (editTextId <= 0) return;
                var editText = _view.FindViewById<EditText>(editTextId);
                // The cursor moves to the end of any existing text before the field takes focus,
                // so further typing appends to it.
                editText.SetSelection(editText.Text.Length);
                editText?.RequestFocus();
            }
            
            void toggleButtonEuter_Click(object sender, EventArgs e)
            {
                // The tab handlers do not switch the layout themselves. The subscriber is expected
                // to call the matching *Laden and ReiterNachDemSchalten* methods.
                BewertungKategorieEuterAngefordert?.Invoke();
            }

            void toggleButtonFundament_Click(object sender, EventArgs e)
            {
                BewertungKategorieFundamentAngefordert?.Invoke();
            }

            void toggleButtonGesamt_Click(object sender, EventArgs e)
            {
                // Only the Gesamt tab closes the keyboard first. That section shows TextViews only
                // and has no EditText to type into.
                TastaturFuerFokusiertesEditTextSchliessen();
                BewertungKategorieGesamtAngefordert?.Invoke();
            }

            void toggleButtonKoerper_Click(object sender, EventArgs e)
            {
                BewertungKategorieKoerperAngefordert?.Invoke();
            }

            void toggleButtonMilchtyp_Click(object sender, EventArgs e)
            {
                BewertungKategorieMilchtypAngefordert?.Invoke();
            }

            public void NotenvorschlagBerechnenAktivieren()
            {
                // Adds the delegate that NotenvorschlagBerechnenAngefordert holds at this moment.
                // Handlers subscribed to NotenvorschlagBerechnenAngefordert later are not
                // included. Each further call adds the same handlers again, so after two calls
                // they run twice per field update.
                BewertungsfeldWurdeAktualisiert += NotenvorschlagBerechnenAngefordert;
            }

            /// <summary>
            /// Called by every EditText's AfterTextChanged handler. NextAction is the value
            /// BewertungsfeldWurdeAktualisiert has at the moment the text changes, so it is null
            /// when that event has no subscribers.
            /// </summary>
            private void ValidateValue(int minValue,int maxValue,int minLength,int maxLength,EditText currentEditText, Action NextAction)
            {
                // While edit mode is off, the && stops at the first operand and nothing is checked
                // or reported, not even text written through the properties. The length and value
                // checks come before the null test on NextAction. So for the 65–88 fields, bad
                // input is still cleared, errors are still shown and focus still moves; only the
                // follow-up action is skipped.
                if (_bearbeitungsModusAn && IsLengthValid(minLength, maxLength, currentEditText) 
                                         && IsValueValid(minLength, minValue, maxValue, currentEditText) && NextAction !=null)
                {
                    NextAction();
                }
            }

            /// <summary>
            /// Returns true only for text of at least minLength characters whose number lies within
            /// minValue to maxValue; on success it also moves focus to NextFocusDownId. Shorter
            /// text returns false without a message, so a multi-digit value can be typed digit by
            /// digit. For a 65–88 field, typing 7 stays silent, and 72 then passes.
            /// </summary>
            private bool IsValueValid(int minLength, int minValue, int maxValue, EditText currentEditText)
            {
                var text = currentEditText.Text;
                if (text.Length >= minLength)
                {

                    var value = -1;
                    // When parsing fails, TryParse sets value to 0 and overwrites the -1, so text
                    // that is not a number is then judged as 0.
                    Int32.TryParse(text, out value);

                    // Only a successfully parsed negative number skips this block, and it returns
                    // false with no message and no clearing.
                    if (value >= 0)
                    {
                        if(value>=minValue && value<=maxValue)
                        {
                            if (currentEditText.NextFocusDownId > 0)
                            {
                                FocusAufNaechstesEditTextSetzen(currentEditText.NextFocusDownId);
                            }
                            return true;
                        }
                        // Example for a 1–9 field: 0 ends up here. It shows the minimum message,
                        // sets the flag and clears the text, and the clearing fires
                        // AfterTextChanged again.
                        if (value < minValue)
                        {
                            FehlerMeldungAnzeigen?.Invoke($"Eingegebene Wert darf nicht kleiner als {minValue} sein!");
                            // The flag must be set before the text is cleared. Clearing re-enters
                            // ValidateValue, and IsLengthValid uses the flag to suppress the
                            // empty-field message that would otherwise follow.
                            _emptyEditTextByValidation = true;
                            currentEditText.Text = String.Empty;
                            return false;
                        }
                        // Example for a 65–88 field: 90 ends up here. It is cleared first, then
                        // the maximum message is shown.
                        _emptyEditTextByValidation = true;
                        currentEditText.Text = String.Empty;
                        FehlerMeldungAnzeigen?.Invoke($"Eingegebene Wert darf nicht größer als {maxValue} sein!");
                        return false;
                    }
                    return false;
                }

                return false;
            }

            /// <summary>
            /// Rejects empty text with a message, unless IsValueValid has just emptied it. In that
            /// case the empty text passes on to IsValueValid, which returns false quietly because
            /// the text is shorter than minLength.
            /// </summary>
            private bool IsLengthValid(int minLength, int maxLength, EditText currentEditText)
            {
                var text = currentEditText.Text;
                if (text.Length == 0 && !_emptyEditTextByValidation)
                {
                    FehlerMeldungAnzeigen?.Invoke($"Eingegebene Wert muss mindestens {minLength}-Stellen groß sein!");
                    return false;
                }
                if (text.Length > maxLength)
                {
                    // Keeps only the last character, and that assignment re-enters ValidateValue.
                    // A 1–9 field holding 5 becomes 57 when 7 is typed after it; it is cut to 7,
                    // which the nested call accepts before this message appears. For a 65–88
                    // field, 725 becomes 5 and waits for a second digit.
                    currentEditText.Text = text.Substring(text.Length - 1);
                    FehlerMeldungAnzeigen?.Invoke($"Eingegebene Wert darf maximal {maxLength}-Stellen groß sein!");
                    return false;
                }
                // Reaching this line resets the flag, so it only affects the one validation
                // triggered by the clear that set it.
                _emptyEditTextByValidation = false;
                return true;
            }
            public void BearbeitungsModusAktivieren(bool aktivieren)
            {
                // Gates ValidateValue alone. While it is false, text changes are ignored, but
                // checkbox changes still raise BewertungsfeldWurdeAktualisiert.
                _bearbeitungsModusAn = aktivieren;
            }
            #region Euter

            /// <summary>
            /// These controls are shared across sections and are looked up in OnCreateView. The
            /// section fields below stay null until their *ControlsInitialisieren method has run.
            /// </summary>
            private Button _buttonOK;
            private Button _buttonVor;
            private Button _buttonZurueck;
            private ScrollView _scrollViewBewertung;
            private TableLayout _tableLayoutMaengelEuter;
            private TableLayout _tableLayoutMaengelFundament;
            private TableLayout _tableLayoutMaengelKoerper;
            private TableLayout _tableLayoutMaengelMilchtyp;
            private TableLayout _tableLayoutMerkmaleEuter;
            private TableLayout _tableLayoutMerkmaleFundament;
            private TableLayout _tableLayoutMerkmaleGesamt;
            private TableLayout _tableLayoutMerkmaleKoerper;
            private TableLayout _tableLayoutMerkmaleMilchtyp;
            private TextView _textViewTier;
            private ToggleButton _toggleButtonEuter;
            private ToggleButton _toggleButtonFundament;
            private ToggleButton _toggleButtonGesamt;
            private ToggleButton _toggleButtonKoerper;
            private ToggleButton _toggleButtonMilchtyp;
            /// <summary>
            /// Kept from OnCreateOptionsMenu, where only Info and Exit are changed.
            /// </summary>
            private IMenuItem _mainMenuItemExit;
            private IMenuItem _mainMenuItemInfo;
            private IMenuItem _mainMenuItemReturn;
            


            /// <summary>
            /// Set by IsValueValid just before it clears a field, and reset by the next
            /// IsLengthValid that passes. Because of it, the empty text produced by that clear
            /// raises no minimum-length message.
            /// </summary>
            private bool _emptyEditTextByValidation = false;
            /// <summary>
            /// Off by default, so no field is validated until BearbeitungsModusAktivieren(true) is
            /// called.
            /// </summary>
            private bool _bearbeitungsModusAn = false;
            /// <summary>
            /// The inflated layout. It is null before the first OnCreateView and again after
            /// OnDestroyView.
            /// </summary>
            private View _view;
            private CheckBox _checkBoxDuenneStriche;
            private CheckBox _checkBoxEuterGestuft;
            private CheckBox _checkBoxHiStrNSenkr;
            private CheckBox _checkBoxHiStrWeitHint;
            private CheckBox _checkBoxKurzeStrHinte;
            private CheckBox _checkBoxStrichfistel;
            private CheckBox _checkBoxVoEuterlastig;
            private CheckBox _checkBoxVoStrNSenkr;
            private EditText _editTextEuter;
            private EditText _editTextEutertextur;
            private EditText _editTextEutertiefe;
            private EditText _editTextHintEuterhoehe;
            private EditText _editTextStrichlaenge;
            private EditText _editTextStriPlatzHinten;
            private EditText _editTextStriPlatzVorne;
            private EditText _editTextVorEutAufhaeng;
            private EditText _editTextZentralband;

            public int DuenneStriche {
                // Checkbox properties map checked to 1 and unchecked to 0. Any positive value
                // checks the box and zero or less unchecks it. A change of state raises
                // BewertungsfeldWurdeAktualisiert through the handler added in
                // EuterControlsInitialisieren.
                get => _checkBoxDuenneStriche.Checked ? 1 : 0;
                set => _checkBoxDuenneStriche.Checked = value > 0;
            }
            public int EuterGesamt {
                // Reads -1 unless the text has exactly two characters, so a single typed digit
                // counts as missing. Writing 0 or less clears the field.
                get => _editTextEuter.Text.Length == 2 ? int.Parse(_editTextEuter.Text) : -1;
                set => _editTextEuter.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int EuterGestuft {
                get => _checkBoxEuterGestuft.Checked ? 1 : 0;
                set => _checkBoxEuterGestuft.Checked = value > 0;
            }
            public int Eutertextur {
                // Single-value fields read empty text as -1 and parse anything else. Writing 0 or
                // less clears the field, so -1 written in comes back as -1.
                get => _editTextEutertextur.Text.Length > 0 ? int.Parse(_editTextEutertextur.Text) : -1;
                set => _editTextEutertextur.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Eutertiefe {
                get => _editTextEutertiefe.Text.Length > 0 ? int.Parse(_editTextEutertiefe.Text) : -1;
                set => _editTextEutertiefe.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int HintereStricheNichtSenkrecht {
                get => _checkBoxHiStrNSenkr.Checked ? 1 : 0;
                set => _checkBoxHiStrNSenkr.Checked = value > 0;
            }
            public int HintereStricheZuWeitHinten {
                get => _checkBoxHiStrWeitHint.Checked ? 1 : 0;
                set => _checkBoxHiStrWeitHint.Checked = value > 0;
            }
            public int HintEuterhoehe {
                get => _editTextHintEuterhoehe.Text.Length > 0 ? int.Parse(_editTextHintEuterhoehe.Text) : -1;
                set => _editTextHintEuterhoehe.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int KurzeStricheHinten {
                get => _checkBoxKurzeStrHinte.Checked ? 1 : 0;
                set => _checkBoxKurzeStrHinte.Checked = value > 0;
            }
            public int Strichfistel {
                get => _checkBoxStrichfistel.Checked ? 1 : 0;
                set => _checkBoxStrichfistel.Checked = value > 0;
            }
            public int Strichlaenge {
                get => _editTextStrichlaenge.Text.Length > 0 ? int.Parse(_editTextStrichlaenge.Text) : -1;
                set => _editTextStrichlaenge.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int StriPlatzHinten {
                get => _editTextStriPlatzHinten.Text.Length > 0 ? int.Parse(_editTextStriPlatzHinten.Text) : -1;
                set => _editTextStriPlatzHinten.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int StriPlatzVorne {
                get => _editTextStriPlatzVorne.Text.Length > 0 ? int.Parse(_editTextStriPlatzVorne.Text) : -1;
                set => _editTextStriPlatzVorne.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int VordereStricheNichtSenkrecht {
                get => _checkBoxVoStrNSenkr.Checked ? 1 : 0;
                set => _checkBoxVoStrNSenkr.Checked = value > 0;
            }
            public int Vordereuterlastig {
                get => _checkBoxVoEuterlastig.Checked ? 1 : 0;
                set => _checkBoxVoEuterlastig.Checked = value > 0;
            }
            public int VorEutAufhaeng {
                get => _editTextVorEutAufhaeng.Text.Length > 0 ? int.Parse(_editTextVorEutAufhaeng.Text) : -1;
                set => _editTextVorEutAufhaeng.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Zentralband {
                get => _editTextZentralband.Text.Length > 0 ? int.Parse(_editTextZentralband.Text) : -1;
                set => _editTextZentralband.Text = value > 0 ? value.ToString() : string.Empty;
            }
            /// <summary>
            /// Searches _view, so it must run after OnCreateView. Each call adds all handlers
            /// again; calling it twice for the same view runs every handler twice per change.
            /// </summary>
            public void EuterControlsInitialisieren()
            {
                _editTextHintEuterhoehe = _view.FindViewById<EditText>(Resource.Id.editTextHintEuterhoehe);
                _editTextZentralband = _view.FindViewById<EditText>(Resource.Id.editTextZentralband);
                _editTextStriPlatzVorne = _view.FindViewById<EditText>(Resource.Id.editTextStriPlatzVorne);
                _editTextStriPlatzHinten = _view.FindViewById<EditText>(Resource.Id.editTextStriPlatzHinten);
                _editTextStrichlaenge = _view.FindViewById<EditText>(Resource.Id.editTextStrichlaenge);
                _editTextVorEutAufhaeng = _view.FindViewById<EditText>(Resource.Id.editTextVorEutAufhaeng);
                _editTextEutertiefe = _view.FindViewById<EditText>(Resource.Id.editTextEutertiefe);
                _editTextEutertextur = _view.FindViewById<EditText>(Resource.Id.editTextEutertextur);
                _editTextEuter = _view.FindViewById<EditText>(Resource.Id.editTextEuter);
                _checkBoxVoEuterlastig = _view.FindViewById<CheckBox>(Resource.Id.checkBoxVoEuterlastig);
                // The lambda reads BewertungsfeldWurdeAktualisiert when the box changes, not now,
                // so subscribers added after this call are still reached.
                _checkBoxVoEuterlastig.CheckedChange += (s,e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxEuterGestuft = _view.FindViewById<CheckBox>(Resource.Id.checkBoxEuterGestuft);
                _checkBoxEuterGestuft.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxVoStrNSenkr = _view.FindViewById<CheckBox>(Resource.Id.checkBoxVoStrNSenkr);
                _checkBoxVoStrNSenkr.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxHiStrNSenkr = _view.FindViewById<CheckBox>(Resource.Id.checkBoxHiStrNSenkr);
                _checkBoxHiStrNSenkr.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxDuenneStriche = _view.FindViewById<CheckBox>(Resource.Id.checkBoxDuenneStriche);
                _checkBoxDuenneStriche.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxStrichfistel = _view.FindViewById<CheckBox>(Resource.Id.checkBoxStrichfistel);
                _checkBoxStrichfistel.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxHiStrWeitHint = _view.FindViewById<CheckBox>(Resource.Id.checkBoxHiStrWeitHint);
                _checkBoxHiStrWeitHint.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxKurzeStrHinte = _view.FindViewById<CheckBox>(Resource.Id.checkBoxKurzeStrHinte);
                _checkBoxKurzeStrHinte.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();

                // The arguments are minValue, maxValue, minLength and maxLength. This field takes
                // exactly one digit from 1 to 9 and, on success, raises
                // BewertungsfeldWurdeAktualisiert.
                _editTextHintEuterhoehe.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextHintEuterhoehe, BewertungsfeldWurdeAktualisiert);
                _editTextZentralband.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextZentralband, BewertungsfeldWurdeAktualisiert);
                _editTextStriPlatzVorne.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextStriPlatzVorne, BewertungsfeldWurdeAktualisiert);
                _editTextStriPlatzHinten.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextStriPlatzHinten, BewertungsfeldWurdeAktualisiert);
                _editTextStrichlaenge.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextStrichlaenge, BewertungsfeldWurdeAktualisiert);
                _editTextVorEutAufhaeng.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextVorEutAufhaeng, BewertungsfeldWurdeAktualisiert);
                _editTextEutertiefe.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextEutertiefe, BewertungsfeldWurdeAktualisiert);
                _editTextEutertextur.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextEutertextur, BewertungsfeldWurdeAktualisiert);
                // The Euter total takes two digits from 65 to 88 and has no follow-up action, so a
                // valid total only moves focus on.
                _editTextEuter.AfterTextChanged +=(s, e) => ValidateValue(65,88,2,2, _editTextEuter, null);
                    
            }

                public void EuterFocusAufDasErsteEingabefeld()
                {
                    // Focuses the first Euter trait field. The keyboard is opened explicitly only
                    // by MilchtypFocusAufDasErsteEingabefeld.
                    _editTextHintEuterhoehe.RequestFocus();
                }

                public void EuterFocusResetAufHauptmerkmal()
                {
                    // Does nothing unless the total field already has focus. If it has, focus goes
                    // to Eutertextur and straight back, so the total field goes through a fresh
                    // focus change.
                    if (_editTextEuter?.HasFocus == true)
                    {
                        _editTextEutertextur?.RequestFocus();
                        _editTextEuter?.RequestFocus();
                    }
                    
                }            


            public void EutertexturUngueltigSetzen()
            {
                // Each *UngueltigSetzen focuses its field and shows the same warning text. The
                // text names no field, so the focus is what shows the user which entry is missing.
                _editTextEutertextur.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void EutertiefeUngueltigSetzen()
            {
                _editTextEutertiefe.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void EuterUngueltigSetzen()
            {
                _editTextEuter.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void HintEuterhoeheUngueltigSetzen()
            {
                _editTextHintEuterhoehe.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void StrichlaengeUngueltigSetzen()
            {
                _editTextStrichlaenge.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void StriPlatzHintenUngueltigSetzen()
            {
                _editTextStriPlatzHinten.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void StriPlatzVorneUngueltigSetzen()
            {
                _editTextStriPlatzVorne.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void VorEutAufhaengUngueltigSetzen()
            {
                _editTextVorEutAufhaeng.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void ZentralbandUngueltigSetzen()
            {
                _editTextZentralband.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            /// <summary>
            /// Layout for a middle section: Zurueck and Vor are both visible and OK is removed.
            /// </summary>
            private void EuterLayoutAnzeigen()
            {
                _tableLayoutMerkmaleEuter.Visibility = ViewStates.Visible;
                _tableLayoutMaengelEuter.Visibility = ViewStates.Visible;
                _buttonZurueck.Visibility = ViewStates.Visible;
                _buttonVor.Visibility = ViewStates.Visible;
                _buttonOK.Visibility = ViewStates.Gone;
            }

            /// <summary>
            /// Hides only the Euter tables and leaves button visibility to whichever *Anzeigen runs
            /// next.
            /// </summary>
            private void EuterLayoutVerstecken()
            {
                _tableLayoutMerkmaleEuter.Visibility = ViewStates.Gone;
                _tableLayoutMaengelEuter.Visibility = ViewStates.Gone;
            }

            #endregion Euter

            #region Fundament

            /// <summary>
            /// Fundament fields stay null until FundamentControlsInitialisieren has run.
            /// </summary>
            private CheckBox _checkBoxLimax;
            private CheckBox _checkBoxNiedrTrachtH;
            private CheckBox _checkBoxSpastParese;
            private CheckBox _checkBoxSpeizklaue;
            private CheckBox _checkBoxUmdreherpos;
            private CheckBox _checkBoxVerstVoBeine;
            private CheckBox _checkBoxWeicheFessel;
            private EditText _editTextBewegung;
            private EditText _editTextFundament;
            private EditText _editTextHintBeinstellung;
            private EditText _editTextHinterbeinwinkel;
            private EditText _editTextKlauenwinkel;
            private EditText _editTextSprunggelenk;

            public int Bewegung {
                // Typing 0 is accepted here (validation range 0–9), and the getter then returns 0.
                // Writing 0 through the setter clears the field, as for every other field, so it
                // reads back as -1.
                get => _editTextBewegung.Text.Length > 0 ? int.Parse(_editTextBewegung.Text) : -1;
                set => _editTextBewegung.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int FundamentGesamt {
                // Same two-character rule as EuterGesamt: one typed digit reads as -1.
                get => _editTextFundament.Text.Length == 2 ? int.Parse(_editTextFundament.Text) : -1;
                set => _editTextFundament.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int HintBeinstellung {
                get => _editTextHintBeinstellung.Text.Length > 0 ? int.Parse(_editTextHintBeinstellung.Text) : -1;
                set => _editTextHintBeinstellung.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Hinterbeinwinkel {
                get => _editTextHinterbeinwinkel.Text.Length > 0 ? int.Parse(_editTextHinterbeinwinkel.Text) : -1;
                set => _editTextHinterbeinwinkel.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Klauenwinkel {
                get => _editTextKlauenwinkel.Text.Length > 0 ? int.Parse(_editTextKlauenwinkel.Text) : -1;
                set => _editTextKlauenwinkel.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Limax {
                get => _checkBoxLimax.Checked ? 1 : 0;
                set => _checkBoxLimax.Checked = value > 0;
            }
            public int NiedrigeTrachtenhoehe {
                get => _checkBoxNiedrTrachtH.Checked ? 1 : 0;
                set => _checkBoxNiedrTrachtH.Checked = value > 0;
            }
            public int SpastischeParese {
                get => _checkBoxSpastParese.Checked ? 1 : 0;
                set => _checkBoxSpastParese.Checked = value > 0;
            }
            public int Spreizklaue {
                get => _checkBoxSpeizklaue.Checked ? 1 : 0;
                set => _checkBoxSpeizklaue.Checked = value > 0;
            }
            public int Sprunggelenk {
                get => _editTextSprunggelenk.Text.Length > 0 ? int.Parse(_editTextSprunggelenk.Text) : -1;
                set => _editTextSprunggelenk.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Umdreherposition {
                get => _checkBoxUmdreherpos.Checked ? 1 : 0;
                set => _checkBoxUmdreherpos.Checked = value > 0;
            }
            public int VerstellteVorderbeine {
                get => _checkBoxVerstVoBeine.Checked ? 1 : 0;
                set => _checkBoxVerstVoBeine.Checked = value > 0;
            }
            public int WeicheFessel {
                get => _checkBoxWeicheFessel.Checked ? 1 : 0;
                set => _checkBoxWeicheFessel.Checked = value > 0;
            }
            /// <summary>
            /// Same wiring as EuterControlsInitialisieren. Bewegung is the only one-digit field
            /// whose range starts at 0.
            /// </summary>
            public void FundamentControlsInitialisieren()
            {
                _editTextHinterbeinwinkel = _view.FindViewById<EditText>(Resource.Id.editTextHinterbeinwinkel);
                _editTextKlauenwinkel = _view.FindViewById<EditText>(Resource.Id.editTextKlauenwinkel);
                _editTextSprunggelenk = _view.FindViewById<EditText>(Resource.Id.editTextSprunggelenk);
                _editTextHintBeinstellung = _view.FindViewById<EditText>(Resource.Id.editTextHintBeinstellung);
                _editTextBewegung = _view.FindViewById<EditText>(Resource.Id.editTextBewegung);
                _editTextFundament = _view.FindViewById<EditText>(Resource.Id.editTextFundament);
                _checkBoxVerstVoBeine = _view.FindViewById<CheckBox>(Resource.Id.checkBoxVerstVoBeine);
                _checkBoxVerstVoBeine.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxUmdreherpos = _view.FindViewById<CheckBox>(Resource.Id.checkBoxUmdreherpos);
                _checkBoxUmdreherpos.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxSpastParese = _view.FindViewById<CheckBox>(Resource.Id.checkBoxSpastParese);
                _checkBoxSpastParese.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxWeicheFessel = _view.FindViewById<CheckBox>(Resource.Id.checkBoxWeicheFessel);
                _checkBoxWeicheFessel.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxSpeizklaue = _view.FindViewById<CheckBox>(Resource.Id.checkBoxSpeizklaue);
                _checkBoxSpeizklaue.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxLimax = _view.FindViewById<CheckBox>(Resource.Id.checkBoxLimax);
                _checkBoxLimax.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxNiedrTrachtH = _view.FindViewById<CheckBox>(Resource.Id.checkBoxNiedrTrachtH);
                _checkBoxNiedrTrachtH.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();

                // The one-digit Fundament traits accept 1–9 and raise
                // BewertungsfeldWurdeAktualisiert after each valid entry.
                _editTextHinterbeinwinkel.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextHinterbeinwinkel, BewertungsfeldWurdeAktualisiert);
                _editTextKlauenwinkel.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextKlauenwinkel, BewertungsfeldWurdeAktualisiert);
                _editTextSprunggelenk.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextSprunggelenk, BewertungsfeldWurdeAktualisiert);
                _editTextHintBeinstellung.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextHintBeinstellung, BewertungsfeldWurdeAktualisiert);
                _editTextBewegung.AfterTextChanged +=(s, e) => ValidateValue(0, 9,1,1, _editTextBewegung, BewertungsfeldWurdeAktualisiert);
                // The Fundament total takes two digits from 65 to 88 and has no follow-up action.
                _editTextFundament.AfterTextChanged +=(s, e) => ValidateValue(65, 88,2,2, _editTextFundament, null);
            }

                public void FundamentFocusAufDasErsteEingabefeld()
                {
                    // Focuses Hinterbeinwinkel, the first Fundament field.
                    _editTextHinterbeinwinkel.RequestFocus();
                }

                public void FundamentFocusResetAufHauptmerkmal()
                {
                    // Moves focus through Bewegung and back, but only when the total field already
                    // has focus.
                    if (_editTextFundament?.HasFocus == true)
                    {
                        _editTextBewegung?.RequestFocus();
                        _editTextFundament?.RequestFocus();
                    }
                }            


            public void FundamentUngueltigSetzen()
            {
                // Unlike the other sections, the Fundament variants show the warning before they
                // move the focus.
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
                _editTextFundament.RequestFocus();
            }

            public void HintBeinstellungUngueltigSetzen()
            {
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
                _editTextHintBeinstellung.RequestFocus();
            }

            public void KlauenwinkelUngueltigSetzen()
            {
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
                _editTextKlauenwinkel.RequestFocus();
            }

            public void BewegungUngueltigSetzen()
            {
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
                _editTextBewegung.RequestFocus();
            }

            public void SprunggelenkUngueltigSetzen()
            {
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
                _editTextSprunggelenk.RequestFocus();
            }

            public void HinterbeinwinkelUngueltigSetzen()
            {
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
                _editTextHinterbeinwinkel.RequestFocus();
            }

            private void FundamentLayoutAnzeigen()
            {
                // Middle-section buttons, as in EuterLayoutAnzeigen.
                _tableLayoutMerkmaleFundament.Visibility = ViewStates.Visible;
                _tableLayoutMaengelFundament.Visibility = ViewStates.Visible;
                _buttonZurueck.Visibility = ViewStates.Visible;
                _buttonVor.Visibility = ViewStates.Visible;
                _buttonOK.Visibility = ViewStates.Gone;
            }

            private void FundamentLayoutVerstecken()
            {
                // Tables only; buttons are left to the next *Anzeigen.
                _tableLayoutMerkmaleFundament.Visibility = ViewStates.Gone;
                _tableLayoutMaengelFundament.Visibility = ViewStates.Gone;
            }
            #endregion Fundament

            #region Gesamt

            /// <summary>
            /// Plain backing field for EditGesamtAktivated. Nothing else in this class reads it.
            /// </summary>
            private bool editGesamtAktivated = false;
            private TextView _textViewGesamtEuterWert;
            private TextView _textViewGesamtFundamentWert;
            private TextView _textViewGesamtGesamtnoteWert;
            private TextView _textViewGesamtKoerperWert;
            private TextView _textViewGesamtMilchtypWert;

            public int Gesamt
            {
                // Gesamt values are shown in TextViews, so they are never validated, and in this
                // class only these setters write them. Empty text reads as -1, and writing 0 or
                // less clears the text.
                get => _textViewGesamtGesamtnoteWert.Text.Length > 0 ? int.Parse(_textViewGesamtGesamtnoteWert.Text) : -1;
                set => _textViewGesamtGesamtnoteWert.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int GesamtEuter
            {
                get => _textViewGesamtEuterWert.Text.Length > 0 ? int.Parse(_textViewGesamtEuterWert.Text) : -1;
                set => _textViewGesamtEuterWert.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int GesamtFundament
            {
                get => _textViewGesamtFundamentWert.Text.Length > 0 ? int.Parse(_textViewGesamtFundamentWert.Text) : -1;
                set => _textViewGesamtFundamentWert.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int GesamtKoerper
            {
                get => _textViewGesamtKoerperWert.Text.Length > 0 ? int.Parse(_textViewGesamtKoerperWert.Text) : -1;
                set => _textViewGesamtKoerperWert.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int GesamtMilchtyp
            {
                get => _textViewGesamtMilchtypWert.Text.Length > 0 ? int.Parse(_textViewGesamtMilchtypWert.Text) : -1;
                set => _textViewGesamtMilchtypWert.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public bool EditGesamtAktivated
            {
                get => editGesamtAktivated;
                set => editGesamtAktivated = value;
            }

            /// <summary>
            /// Looks up only the five display TextViews. No handlers are attached because nothing
            /// in this section is typed.
            /// </summary>
            public void GesamtControlsInitialisieren()
            {
                _textViewGesamtMilchtypWert = _view.FindViewById<TextView>(Resource.Id.textViewGesamtMilchtypWert);
                _textViewGesamtKoerperWert = _view.FindViewById<TextView>(Resource.Id.textViewGesamtKoerperWert);
                _textViewGesamtFundamentWert = _view.FindViewById<TextView>(Resource.Id.textViewGesamtFundamentWert);
                _textViewGesamtEuterWert = _view.FindViewById<TextView>(Resource.Id.textViewGesamtEuterWert);
                _textViewGesamtGesamtnoteWert = _view.FindViewById<TextView>(Resource.Id.textViewGesamtGesamtnoteWert);
            }
            
            private void GesamtLayoutAnzeigen()
            {
                // The last section: Vor is removed, OK is shown, and there is no Maengel table to
                // show.
                _tableLayoutMerkmaleGesamt.Visibility = ViewStates.Visible;
                _buttonZurueck.Visibility = ViewStates.Visible;
                _buttonVor.Visibility = ViewStates.Gone;
                _buttonOK.Visibility = ViewStates.Visible;
            }

            private void GesamtLayoutVerstecken()
            {
                // Only one table to hide here, since Gesamt has no Maengel table.
                _tableLayoutMerkmaleGesamt.Visibility = ViewStates.Gone;
            }

            #endregion Gesamt

            #region Koerper

            /// <summary>
            /// Koerper fields stay null until KoerperControlsInitialisieren has run.
            /// </summary>
            private CheckBox _checkBoxLoseSchulter;
            private CheckBox _checkBoxSenkscheide;
            private CheckBox _checkBoxTieflSchwanz;
            private CheckBox _checkBoxWeicheNiere;
            private CheckBox _checkBoxWeicherRuecken;
            private CheckBox _checkBoxWenigHerztiefe;
            private EditText _editTextBeckenbreite;
            private EditText _editTextBeckenneigung;
            private EditText _editTextBodyConScore;
            private EditText _editTextGroesse;
            private EditText _editTextKoerper;
            private EditText _editTextKoerpertiefe;
            private EditText _editTextStaerke;

            public int BCS {
                // Same single-value rule: empty text reads as -1, and writing 0 or less clears the
                // field.
                get => _editTextBodyConScore.Text.Length > 0 ? int.Parse(_editTextBodyConScore.Text) : -1;
                set => _editTextBodyConScore.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Beckenbreite {
                get => _editTextBeckenbreite.Text.Length > 0 ? int.Parse(_editTextBeckenbreite.Text) : -1;
                set => _editTextBeckenbreite.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Beckenneigung {
                get => _editTextBeckenneigung.Text.Length > 0 ? int.Parse(_editTextBeckenneigung.Text) : -1;
                set => _editTextBeckenneigung.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Groesse {
                // Reads -1 unless the text has exactly three characters. The setter writes only
                // values from 100 to 999 and clears the field otherwise, so 95 or 1000 give an
                // empty field.
                get => _editTextGroesse.Text.Length == 3 ? int.Parse(_editTextGroesse.Text) : -1;
                set => _editTextGroesse.Text = value > 99 && value < 1000 ? value.ToString() : string.Empty;
            }
            public int KoerperGesamt {
                // Same two-character rule as the other totals.
                get => _editTextKoerper.Text.Length == 2 ? int.Parse(_editTextKoerper.Text) : -1;
                set => _editTextKoerper.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Koerpertiefe {
                get => _editTextKoerpertiefe.Text.Length > 0 ? int.Parse(_editTextKoerpertiefe.Text) : -1;
                set => _editTextKoerpertiefe.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int LoseSchulter {
                get => _checkBoxLoseSchulter.Checked ? 1 : 0;
                set => _checkBoxLoseSchulter.Checked = value > 0;
            }
            public int Senkscheide {
                get => _checkBoxSenkscheide.Checked ? 1 : 0;
                set => _checkBoxSenkscheide.Checked = value > 0;
            }
            public int Staerke {
                get => _editTextStaerke.Text.Length > 0 ? int.Parse(_editTextStaerke.Text) : -1;
                set => _editTextStaerke.Text = value > 0 ? value.ToString() : string.Empty;
            }

            public int TiefliegenderSchwanz {
                get => _checkBoxTieflSchwanz.Checked ? 1 : 0;
                set => _checkBoxTieflSchwanz.Checked = value > 0;
            }
            public int WeicheNiere {
                get => _checkBoxWeicheNiere.Checked ? 1 : 0;
                set => _checkBoxWeicheNiere.Checked = value > 0;
            }
            public int WeicherRuecken {
                get => _checkBoxWeicherRuecken.Checked ? 1 : 0;
                set => _checkBoxWeicherRuecken.Checked = value > 0;
            }
            public int WenigHerztiefe {
                get => _checkBoxWenigHerztiefe.Checked ? 1 : 0;
                set => _checkBoxWenigHerztiefe.Checked = value > 0;
            }
            /// <summary>
            /// Same wiring as the other sections. Groesse is the only three-digit field.
            /// </summary>
            public void KoerperControlsInitialisieren()
            {
                _editTextGroesse = _view.FindViewById<EditText>(Resource.Id.editTextGroesse);
                _editTextKoerpertiefe = _view.FindViewById<EditText>(Resource.Id.editTextKoerpertiefe);
                _editTextStaerke = _view.FindViewById<EditText>(Resource.Id.editTextStaerke);
                _editTextBeckenneigung = _view.FindViewById<EditText>(Resource.Id.editTextBeckenneigung);
                _editTextBeckenbreite = _view.FindViewById<EditText>(Resource.Id.editTextBeckenbreite);
                _editTextBodyConScore = _view.FindViewById<EditText>(Resource.Id.editTextBodyConScore);
                _editTextKoerper = _view.FindViewById<EditText>(Resource.Id.editTextKoerper);
                _checkBoxLoseSchulter = _view.FindViewById<CheckBox>(Resource.Id.checkBoxLoseSchulter);
                _checkBoxLoseSchulter.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxWenigHerztiefe = _view.FindViewById<CheckBox>(Resource.Id.checkBoxWenigHerztiefe);
                _checkBoxWenigHerztiefe.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxWeicherRuecken = _view.FindViewById<CheckBox>(Resource.Id.checkBoxWeicherRuecken);
                _checkBoxWeicherRuecken.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxWeicheNiere = _view.FindViewById<CheckBox>(Resource.Id.checkBoxWeicheNiere);
                _checkBoxWeicheNiere.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxTieflSchwanz = _view.FindViewById<CheckBox>(Resource.Id.checkBoxTieflSchwanz);
                _checkBoxTieflSchwanz.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();
                _checkBoxSenkscheide = _view.FindViewById<CheckBox>(Resource.Id.checkBoxSenkscheide);
                _checkBoxSenkscheide.CheckedChange += (s, e) => BewertungsfeldWurdeAktualisiert?.Invoke();

                // Groesse accepts 120 to 170. Typing 1, then 14, stays silent until there are
                // three digits. 145 passes and raises the update event, while 118 is cleared with
                // the minimum message.
                _editTextGroesse.AfterTextChanged += (s, e) => ValidateValue(120, 170,3,3, _editTextGroesse, BewertungsfeldWurdeAktualisiert);
                _editTextKoerpertiefe.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextKoerpertiefe, BewertungsfeldWurdeAktualisiert);
                _editTextStaerke.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextStaerke, BewertungsfeldWurdeAktualisiert);
                _editTextBeckenneigung.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextBeckenneigung, BewertungsfeldWurdeAktualisiert);
                _editTextBodyConScore.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextBodyConScore, BewertungsfeldWurdeAktualisiert);
                _editTextBeckenbreite.AfterTextChanged +=(s, e) => ValidateValue(1, 9,1,1, _editTextBeckenbreite, BewertungsfeldWurdeAktualisiert);
                // The Koerper total takes two digits from 65 to 88 and has no follow-up action.
                _editTextKoerper.AfterTextChanged +=(s, e) => ValidateValue(65, 88,2,2, _editTextKoerper, null);
            }

                public void KoerperFocusAufDasErsteEingabefeld()
                {
                    // Focuses Groesse, the first Koerper field.
                    _editTextGroesse.RequestFocus();
                }
            
                public void KoerperFocusResetAufHauptmerkmal()
                {
                    // Moves focus through BodyConScore and back, but only when the total field
                    // already has focus.
                    if (_editTextKoerper?.HasFocus == true)
                    {
                        _editTextBodyConScore?.RequestFocus();
                        _editTextKoerper?.RequestFocus();
                    }
                }            


            public void KoerpertiefeUngueltigSetzen()
            {
                // Focus first, then the shared warning, as in the Euter and Milchtyp variants.
                _editTextKoerpertiefe.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void KoerperUngueltigSetzen()
            {
                _editTextKoerper.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void BeckenbreiteUngueltigSetzen()
            {
                _editTextBeckenbreite.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void BeckenneigungUngueltigSetzen()
            {
                _editTextBeckenneigung.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void GroesseUngueltigSetzen()
            {
                _editTextGroesse.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            public void StaerkeUngueltigSetzen()
            {
                _editTextStaerke.RequestFocus();
                NachrichtAnzeigen("Warnung", "Fehlender Eintrag!");
            }

            private void KoerperLayoutAnzeigen()
            {
                // Middle-section buttons: both directions visible, OK removed.
                _tableLayoutMerkmaleKoerper.Visibility = ViewStates.Visible;
                _tableLayoutMaengelKoerper.Visibility = ViewStates.Visible;
                _buttonZurueck.Visibility = ViewStates.Visible;
                _buttonVor.Visibility = ViewStates.Visible;
                _buttonOK.Visibility = ViewStates.Gone;
            }

            private void KoerperLayoutVerstecken()
            {
                // Tables only; buttons are left to the next *Anzeigen.
                _tableLayoutMerkmaleKoerper.Visibility = ViewStates.Gone;
                _tableLayoutMaengelKoerper.Visibility = ViewStates.Gone;
            }
            #endregion Koerper

            #region Milchtyp

            /// <summary>
            /// Milchtyp has only text fields and no checkboxes. They stay null until
            /// MilchtypControlsInitialisieren has run.
            /// </summary>
            private EditText _editTextHarmonie;
            private EditText _editTextMilchcharakter;
            private EditText _editTextMilchtyp;
            private EditText _editTextRippenauspraegung;
            private EditText _editTextSkelett;

            public int Harmonie {
                get => _editTextHarmonie.Text.Length > 0 ? int.Parse(_editTextHarmonie.Text) : -1;
                set => _editTextHarmonie.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Milchcharakter {
                get => _editTextMilchcharakter.Text.Length > 0 ? int.Parse(_editTextMilchcharakter.Text) : -1;
                set => _editTextMilchcharakter.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int MilchtypGesamt {
                // Same two-character rule as the other totals.
                get => _editTextMilchtyp.Text.Length == 2 ? int.Parse(_editTextMilchtyp.Text) : -1;
                set => _editTextMilchtyp.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Rippenauspraegung {
                get => _editTextRippenauspraegung.Text.Length > 0 ? int.Parse(_editTextRippenauspraegung.Text) : -1;
                set => _editTextRippenauspraegung.Text = value > 0 ? value.ToString() : string.Empty;
            }
            public int Skelett {
                get => _editTextSkelett.Text.Length > 0 ? int.Parse(_editTextSkelett.Text) : -1;
                set => _editTextSkelett.Text = value > 0 ? value.ToString() : string.Empty;
            }
            /// <summary>
            /// No CheckedChange wiring is needed, because this section has no checkboxes.
            /// </summary>
            public void MilchtypControlsInitialisieren()
            {
                _editTextMilchcharakter = _view.FindViewById<EditText>(Resource.Id.editTextMilchcharakter);
                _editTextHarmonie = _view.FindViewById<EditText>(Resource.Id.editTextHarmonie);
                _editTextRippenauspraegung = _view.FindViewById<EditText>(Resource.Id.editTextRippenauspraegung);
                _editTextSkelett = _view.FindViewById<EditText>(Resource.Id.editTextSkelett);
                _editTextMilchtyp = _view.FindViewById<EditText>(Resource.Id.editTextMilchtyp);

                _editTextMilchcharakter.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextMilchcharakter, BewertungsfeldWurdeAktualisiert);
                _editTextHarmonie.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextHarmonie, BewertungsfeldWurdeAktualisiert);
                _editTextRippenauspraegung.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextRippenauspraegung, BewertungsfeldWurdeAktualisiert);
                _editTextSkelett.AfterTextChanged += (s, e) => ValidateValue(1, 9,1,1, _editTextSkelett, BewertungsfeldWurdeAktualisiert);
                // The Milchtyp total takes two digits from 65 to 88 and has no follow-up action.
                _editTextMilchtyp.AfterTextChanged += (s, e) => ValidateValue(65, 88,2,2, _editTextMilchtyp, null);
            }

                public void MilchtypFocusAufDasErsteEingabefeld()
                {
                    _editTextMilchcharakter?.RequestFocus();
                    // Unlike the other sections' first-field methods, this one also opens the soft
                    // keyboard.
                    TastaturOeffnen();
                }
               
                /// <summary>
                /// Opens the keyboard for the first Milchtyp field, and leaves it open if it is
                /// already shown. Activity must be attached, otherwise GetSystemService cannot be
                /// reached.
                /// </summary>
                private void TastaturOeffnen()
                {
                    var inputManager = (InputMethodManager)Activity.GetSystemService(Android.Content.Context.InputMethodService);
                    inputManager.ShowSoftInput(_editTextMilchcharakter, ShowFlags.Implicit);
                }

                public void MilchtypFocusResetAufHauptmerkmal()
                {
                    // Moves focus through Skelett and back, but only when the total field already
                    // has focus.
                    if (_editTextMilchtyp?.HasFocus == true)
                    {
                        _editTextSkelett?.RequestFocus();
                        _editTextMilchtyp?.RequestFocus();
                    }
                }            

            

            public void MilchtypUngueltigSetzen()
            {
                // Same pattern as the other *UngueltigSetzen: focus the field, then show the
                // shared warning.
                _editTextMilchtyp.RequestFocus();
                NachrichtAnzeigen("Warnung","Fehlender Eintrag!");
            }

            public void RippenauspraegungUngueltigSetzen()
            {
                _editTextRippenauspraegung.RequestFocus();
                NachrichtAnzeigen("Warnung","Fehlender Eintrag!");
            }

            public void HarmonieUngueltigSetzen()
            {
                _editTextHarmonie.RequestFocus();
                NachrichtAnzeigen("Warnung","Fehlender Eintrag!");
            }

            public void MilchcharakterUngueltigSetzen()
            {
                _editTextMilchcharakter.RequestFocus();
                NachrichtAnzeigen("Warnung","Fehlender Eintrag!");
            }

            public void SkelettUngueltigSetzen()
            {
                _editTextSkelett.RequestFocus();
                NachrichtAnzeigen("Warnung","Fehlender Eintrag!");
            }

            private void MilchtypLayoutAnzeigen()
            {
                _tableLayoutMerkmaleMilchtyp.Visibility = ViewStates.Visible;
                _tableLayoutMaengelMilchtyp.Visibility = ViewStates.Visible;
                // Milchtyp is the first section, so Zurueck is set Invisible rather than Gone; it
                // keeps its layout space while it cannot be seen.
                _buttonZurueck.Visibility = ViewStates.Invisible;
                _buttonVor.Visibility = ViewStates.Visible;
                _buttonOK.Visibility = ViewStates.Gone;
            }

            private void MilchtypLayoutVerstecken()
            {
                // Tables only; buttons are left to the next *Anzeigen.
                _tableLayoutMerkmaleMilchtyp.Visibility = ViewStates.Gone;
                _tableLayoutMaengelMilchtyp.Visibility = ViewStates.Gone;
            }

            #endregion Milchtyp
        #endregion Eigenschaften
    }
}
