// Stand-in of the Mono.Android API (headless, nothing drawn): Android.App, with only the members the
// Droid code calls, plus Geraet, the process-wide record of what the device shows (current activity,
// dialogs, progress dialogs, popups, toasts, started intents) for a launcher to read and act on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    /// <summary>
    /// The device's record. Everything runs under <see cref="UiSperre"/> (re-entrant): take it while
    /// reading the lists or acting on views from another thread.
    /// </summary>
    public static class Geraet
    {
        public static readonly object UiSperre = new object();

        public static Activity Activity { get; private set; }
        internal static List<AlertDialog> Dialoge { get; } = new();
        internal static List<ProgressDialog> Fortschrittsdialoge { get; } = new();
        internal static List<PopupMenu> Popups { get; } = new();
        public static List<Toast> Toasts { get; } = new();
        public static List<Intent> Intents { get; } = new();

        public static AlertDialog OffenerDialog { get { lock (UiSperre) return Dialoge.LastOrDefault(d => d.IsShowing); } }
        public static ProgressDialog OffenerFortschrittsdialog { get { lock (UiSperre) return Fortschrittsdialoge.LastOrDefault(d => d.IsShowing); } }
        public static PopupMenu OffenesPopup { get { lock (UiSperre) return Popups.LastOrDefault(p => p.IsShowing); } }

        private static int _tiefe;
        private static readonly Queue<Action> _nachher = new();

        /// <summary>
        /// Runs one UI event (a tap, a command, a posted action) under the UI lock; what it posts, such as
        /// fragment transactions, runs once the outermost event has finished, as the main loop does.
        /// </summary>
        public static void UiAusfuehren(Action aktion)
        {
            lock (UiSperre)
            {
                _tiefe++;
                try { aktion(); }
                finally { if (--_tiefe == 0) while (_nachher.Count > 0) UiAusfuehren(_nachher.Dequeue()); }
            }
        }

        internal static void Nachher(Action aktion)
        {
            lock (UiSperre)
            {
                if (_tiefe == 0) UiAusfuehren(aktion);
                else _nachher.Enqueue(aktion);
            }
        }

        /// <summary>Creates the activity, makes it current and runs its OnCreate (the personal folder exists then).</summary>
        internal static Activity Starten(Type activityType)
        {
            lock (UiSperre)
            {
                _ = Android.OS.Environment.PersoenlicherOrdner;
                var activity = (Activity)Activator.CreateInstance(activityType);
                Activity = activity;
                UiAusfuehren(() => activity.OnCreate(null));
                return activity;
            }
        }

        /// <summary>Starts the activity of the app marked [Activity(MainLauncher = true)].</summary>
        public static Activity HauptActivityStarten(Assembly app) =>
            Starten(app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));

        /// <summary>The name of a Resource.Id value, e.g. for printing a view tree; null if unknown.</summary>
        public static string IdName(int id) => AppRessourcen.Name(Activity, "Id", id);

        internal static void Aufzeichnen<T>(List<T> liste, T eintrag)
        {
            lock (UiSperre) if (!liste.Contains(eintrag)) liste.Add(eintrag);
        }
    }

    public class Activity : Context
    {
        private IMenu _optionsMenu;
        internal View Fokus;

        public Activity()
        {
            Title = GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
            Window = new Window(this);
            LayoutInflater = new LayoutInflater(this);
            MenuInflater = new MenuInflater(this);
            FragmentManager = new FragmentManager(this);
        }

        public string Title { get; set; }
        public Window Window { get; }
        public LayoutInflater LayoutInflater { get; }
        internal MenuInflater MenuInflater { get; }
        public FragmentManager FragmentManager { get; }
        public bool IsFinishing { get; private set; }

        /// <summary>The focused view, while it is in this activity's window.</summary>
        public View CurrentFocus
        {
            get
            {
                for (var v = Fokus; v != null; v = v.Parent)
                    if (v == Window.DecorView) return Fokus;
                return null;
            }
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID)
        {
            lock (Geraet.UiSperre)
            {
                ((ViewGroup)Window.DecorView).AlleEntfernen();
                LayoutInflater.Inflate(layoutResID, (ViewGroup)Window.DecorView, true);
            }
        }

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void Finish() => IsFinishing = true;

        /// <summary>Runs the action at once, as a UI event.</summary>
        public void RunOnUiThread(Action action) => Geraet.UiAusfuehren(action);

        internal void InvalidateOptionsMenu() => _optionsMenu = null;

        /// <summary>
        /// Stand-in: the options menu, built when opened from each added fragment with an options menu;
        /// kept until invalidated.
        /// </summary>
        public IMenu OptionsMenu
        {
            get
            {
                lock (Geraet.UiSperre)
                {
                    if (_optionsMenu != null) return _optionsMenu;
                    var menu = new MenuListe();
                    foreach (var f in FragmentManager.Fragmente.Where(f => f.HatOptionsMenu).ToList())
                        f.OnCreateOptionsMenu(menu, MenuInflater);
                    return _optionsMenu = menu;
                }
            }
        }

        /// <summary>
        /// Stand-in: chooses a visible options menu item by title or id name; the fragments'
        /// OnOptionsItemSelected until one returns true.
        /// </summary>
        public bool ChooseOptionsItem(string titleOrIdName)
        {
            lock (Geraet.UiSperre)
            {
                var item = ((MenuListe)OptionsMenu).Waehlen(this, titleOrIdName);
                foreach (var f in FragmentManager.Fragmente.Where(f => f.HatOptionsMenu).ToList())
                    if (f.OnOptionsItemSelected(item)) return true;
                return false;
            }
        }
    }

    public class Fragment : Java.Lang.Object
    {
        internal bool HatOptionsMenu;
        internal int ContainerId;
        internal View Ansicht;

        /// <summary>Null while the fragment is not added (also after it was replaced), as on a device.</summary>
        public Activity Activity { get; internal set; }

        public void SetHasOptionsMenu(bool hasMenu)
        {
            HatOptionsMenu = hasMenu;
            Activity?.InvalidateOptionsMenu();
        }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnDestroyView() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly Activity _activity;
        internal readonly List<Fragment> Fragmente = new();

        internal FragmentManager(Activity activity) { _activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id) => Fragmente.LastOrDefault(f => f.ContainerId == id);

        /// <summary>As on a device, a commit runs after the UI event that made it (see Geraet.UiAusfuehren).</summary>
        internal void Ausfuehren(List<Action> schritte) => Geraet.Nachher(() => schritte.ForEach(s => s()));

        internal void Ersetzen(int containerId, Fragment fragment)
        {
            var container = _activity.FindViewById<ViewGroup>(containerId)
                ?? throw new ArgumentException($"No container {containerId} for {fragment.GetType().Name}");
            foreach (var alt in Fragmente.Where(f => f.ContainerId == containerId && f != fragment).ToList())
            {
                if (alt.Ansicht != null) container.Entfernen(alt.Ansicht);
                alt.OnDestroyView();
                Fragmente.Remove(alt);
                alt.Activity = null;
                alt.Ansicht = null;
            }
            if (!Fragmente.Contains(fragment))
            {
                fragment.Activity = _activity;
                fragment.ContainerId = containerId;
                Fragmente.Add(fragment);
                fragment.OnCreate(null);
                fragment.Ansicht = fragment.OnCreateView(_activity.LayoutInflater, container, null);
                if (fragment.Ansicht != null) container.AddView(fragment.Ansicht);
            }
            _activity.InvalidateOptionsMenu();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Action> _schritte = new();

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _schritte.Add(() => _manager.Ersetzen(containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            _manager.Ausfuehren(_schritte);
            return 0;
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { }

        /// <summary>Stand-in getter of what was set.</summary>
        public string Title { get; private set; }
        internal bool IsShowing { get; private set; }

        public void SetTitle(string title) => Title = title;
        /// <summary>There is no back key: nothing to do.</summary>
        public void SetCancelable(bool flag) { }

        /// <summary>Recorded in <see cref="Geraet"/>.</summary>
        public void Show()
        {
            lock (Geraet.UiSperre)
            {
                IsShowing = true;
                Aufzeichnen();
            }
        }

        private protected virtual void Aufzeichnen() { }

        public void Dismiss() => IsShowing = false;
        public void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        private const int ButtonPositive = 1, ButtonNegative = 0;
        private readonly List<DialogButton> _buttons = new();
        private EventHandler<DialogClickEventArgs> _itemHandler;

        protected AlertDialog(Context context) : base(context) { }

        /// <summary>Stand-in getters: message, custom view, buttons and single-choice items.</summary>
        public string Message { get; private set; }
        public View CustomView { get; private set; }
        public IReadOnlyList<DialogButton> Buttons => _buttons;
        public string[] Items { get; private set; }
        public int CheckedItem { get; private set; } = -1;

        public void SetMessage(string message) => Message = message;
        public void SetView(View view) => CustomView = view;
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => Knopf(ButtonPositive, text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => Knopf(ButtonNegative, text, handler);

        private void Knopf(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            _buttons.RemoveAll(b => b.Which == which);
            _buttons.Add(new DialogButton(which, text, handler));
            _buttons.Sort((a, b) => b.Which.CompareTo(a.Which));
        }

        private protected override void Aufzeichnen() => Geraet.Aufzeichnen(Geraet.Dialoge, this);

        /// <summary>Stand-in: presses a button by its text (case ignored): its handler runs, then the dialog closes.</summary>
        public void PressButton(string text)
        {
            lock (Geraet.UiSperre)
            {
                if (!IsShowing) throw new InvalidOperationException("The dialog is not showing");
                var b = _buttons.FirstOrDefault(x => string.Equals(x.Text, text, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException($"No button \"{text}\"; buttons: {string.Join(", ", _buttons.Select(x => x.Text))}");
                b.Handler?.Invoke(this, new DialogClickEventArgs(b.Which));
                Dismiss();
            }
        }

        /// <summary>Stand-in: taps a single-choice item; the dialog stays open.</summary>
        public void ChooseItem(int index)
        {
            lock (Geraet.UiSperre)
            {
                if (Items == null || index < 0 || index >= Items.Length) throw new ArgumentOutOfRangeException(nameof(index));
                CheckedItem = index;
                _itemHandler?.Invoke(this, new DialogClickEventArgs(index));
            }
        }

        /// <summary>Stand-in: types into the first EditText of the custom view (replacing its text).</summary>
        public void TypeText(string text)
        {
            lock (Geraet.UiSperre)
            {
                var feld = ErstesEditText(CustomView) ?? throw new InvalidOperationException("The dialog has no text field");
                feld.Text = text;
            }
        }

        private static EditText ErstesEditText(View v)
        {
            if (v is EditText e) return e;
            if (v is ViewGroup g)
                for (var i = 0; i < g.ChildCount; i++)
                    if (ErstesEditText(g.GetChildAt(i)) is EditText t) return t;
            return null;
        }

        public sealed class DialogButton
        {
            internal DialogButton(int which, string text, EventHandler<DialogClickEventArgs> handler) { Which = which; Text = text; Handler = handler; }
            internal int Which { get; }
            public string Text { get; }
            internal EventHandler<DialogClickEventArgs> Handler { get; }
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }
            public Builder SetView(View view) { _dialog.SetView(view); return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.Knopf(ButtonPositive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.Knopf(ButtonNegative, text, handler); return this; }

            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Items = items;
                _dialog.CheckedItem = checkedItem;
                _dialog._itemHandler = handler;
                return this;
            }

            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public bool Indeterminate { get; set; }

        private protected override void Aufzeichnen() => Geraet.Aufzeichnen(Geraet.Fortschrittsdialoge, this);
    }

    /// <summary>Its custom view is the DatePicker; OK reports the picked date to the callback, Abbrechen does not.</summary>
    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
            : base(context)
        {
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetView(DatePicker);
            SetButton("OK", (s, e) => callBack?.Invoke(this, new DateSetEventArgs(DatePicker.DateTime)));
            SetButton2("Abbrechen", null);
        }

        public DatePicker DatePicker { get; }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
        }
    }

    /// <summary>Its custom view is a TimePicker; OK reports the picked time to the callback, Abbrechen does not.</summary>
    public class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
            : base(context)
        {
            var picker = new TimePicker(context) { Hour = hourOfDay, Minute = minute };
            SetView(picker);
            SetButton("OK", (s, e) => callBack?.Invoke(this, new TimeSetEventArgs(picker.Hour, picker.Minute)));
            SetButton2("Abbrechen", null);
        }

        /// <summary>Picks a time.</summary>
        public void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            var picker = (TimePicker)CustomView;
            picker.Hour = hourOfDay;
            picker.Minute = minuteOfHour;
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}
