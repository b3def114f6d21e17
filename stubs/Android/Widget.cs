// Stand-in of the Mono.Android API (headless, nothing drawn): Android.Widget and
// Android.Support.Design.Widget, with only the members the Droid code calls. Widgets keep their state
// and raise their events when it changes, as on a device; PerformClick, PerformItemClick and
// PopupMenu.ChooseItem are the taps a launcher makes.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public enum ChoiceMode { Single }

    public enum ToastLength { Short }

    public class TextView : View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context) { }

        /// <summary>Setting it raises AfterTextChanged, even for the same text.</summary>
        public string Text
        {
            get => _text;
            set
            {
                lock (Geraet.UiSperre)
                {
                    _text = value ?? string.Empty;
                    AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
                }
            }
        }

        public string Hint { get; set; }
        /// <summary>The error shown at the field, or null.</summary>
        public string Error { get; set; }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        internal void SetzenOhneEreignisse(string text) => _text = text ?? string.Empty;

        /// <summary>
        /// These three store nothing, so style, line mode and colour are lost. Android applies them
        /// to the text.
        /// </summary>
        public void SetTextAppearance(Context context, int resId) { }
        public void SetSingleLine(bool singleLine) { }
        public void SetTextColor(Color color) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = FocusableInTouchMode = true; }

        public void SetSelection(int index)
        {
            // Only the range is checked, and no cursor position is kept. For an index outside the
            // text Android throws IndexOutOfBoundsException rather than
            // ArgumentOutOfRangeException.
            if (index < 0 || index > Text.Length) throw new ArgumentOutOfRangeException(nameof(index));
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Focusable = true; }
    }

    public abstract class CompoundButton : Button
    {
        private bool _checked;

        protected CompoundButton(Context context) : base(context) { }

        /// <summary>A change raises CheckedChange.</summary>
        public bool Checked
        {
            get => _checked;
            set
            {
                lock (Geraet.UiSperre)
                {
                    if (_checked == value) return;
                    _checked = value;
                    Umgeschaltet();
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        private protected virtual void Umgeschaltet() { }

        private protected virtual void Toggle() => Checked = !Checked;

        /// <summary>A tap toggles, then raises Click.</summary>
        public override bool PerformClick()
        {
            lock (Geraet.UiSperre)
            {
                Toggle();
                return base.PerformClick();
            }
        }

        public class CheckedChangeEventArgs : EventArgs { }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        private protected override void Toggle() { if (!Checked) Checked = true; }
    }

    /// <summary>Shows TextOn or TextOff as its text, by its state.</summary>
    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        internal string TextOn { get; set; }
        internal string TextOff { get; set; }
        private protected override void Umgeschaltet()
        {
            var text = Checked ? TextOn : TextOff;
            if (text != null) Text = text;
        }
    }

    public class ImageButton : View
    {
        public ImageButton(Context context) : base(context) { Focusable = true; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height, float weight) : base(width, height) { }
            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class RadioGroup : LinearLayout
    {
        /// <summary>
        /// Checking one button here leaves the group's other buttons checked. Android's RadioGroup
        /// unchecks them.
        /// </summary>
        public RadioGroup(Context context) : base(context) { }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public void ScrollTo(int x, int y) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class AdapterView : ViewGroup
    {
        private BaseAdapter _adapter;
        private List<View> _zeilen;

        public AdapterView(Context context) : base(context) { }

        public BaseAdapter Adapter
        {
            get => _adapter;
            set { lock (Geraet.UiSperre) { _adapter = value; _zeilen = null; } }
        }

        /// <summary>
        /// Stand-in: the row views, each once from the adapter's GetView (as a list shows them), kept
        /// until another adapter is set. A launcher reads and taps these.
        /// </summary>
        public IReadOnlyList<View> RowViews
        {
            get
            {
                lock (Geraet.UiSperre)
                {
                    if (_zeilen == null)
                    {
                        _zeilen = new List<View>();
                        for (var i = 0; i < (_adapter?.Count ?? 0); i++)
                            _zeilen.Add(_adapter.GetView(i, null, this));
                    }
                    return _zeilen;
                }
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>Picks a row: raises ItemClick (use a view of <see cref="RowViews"/>).</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            lock (Geraet.UiSperre)
            {
                if (ItemClick == null) return false;
                // Only the position reaches the handler, and the view and id passed in are not
                // used. Picking a row does not mark it checked either, as a ListView in single
                // choice mode does on Android.
                ItemClick(this, new ItemClickEventArgs(position));
                return true;
            }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }

        public ChoiceMode ChoiceMode { get; set; }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
    }

    public class DatePicker : FrameLayout
    {
        private static readonly DateTime Epoche = new DateTime(1970, 1, 1);
        private DateTime _hoechstens = DateTime.MaxValue.Date;

        public DatePicker(Context context) : base(context) { }

        public bool CalendarViewShown { get; set; } = true;

        /// <summary>
        /// Until UpdateDate is called this stays DateTime.MinValue, while an Android DatePicker
        /// starts at today's date.
        /// </summary>
        public DateTime DateTime { get; private set; }

        /// <summary>Milliseconds since 1970; a later date shown is moved back to it.</summary>
        public long MaxDate
        {
            set { _hoechstens = Epoche.AddMilliseconds(value).Date; if (DateTime > _hoechstens) DateTime = _hoechstens; }
        }

        /// <summary>Picks a date (month zero-based), kept to MaxDate.</summary>
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            var datum = year == 0 ? DateTime.MinValue : new DateTime(year, month + 1, dayOfMonth);
            DateTime = datum > _hoechstens ? _hoechstens : datum;
        }
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public int Hour { get; set; }
        public int Minute { get; set; }
    }

    public class PopupMenu : Java.Lang.Object
    {
        private readonly Context _context;

        public PopupMenu(Context context, View anchor)
        {
            _context = context;
            MenuInflater = new MenuInflater(context);
        }

        public IMenu Menu { get; } = new MenuListe();
        public MenuInflater MenuInflater { get; }
        internal bool IsShowing { get; private set; }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        /// <summary>Recorded in <see cref="Geraet.Popups"/>.</summary>
        public void Show()
        {
            lock (Geraet.UiSperre)
            {
                IsShowing = true;
                if (!Geraet.Popups.Contains(this)) Geraet.Popups.Add(this);
            }
        }

        /// <summary>Stand-in: chooses a visible item by title or id name: raises MenuItemClick, then closes.</summary>
        public bool ChooseItem(string titleOrIdName)
        {
            lock (Geraet.UiSperre)
            {
                if (!IsShowing) throw new InvalidOperationException("The popup menu is not showing");
                var item = ((MenuListe)Menu).Waehlen(_context, titleOrIdName);
                MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
                IsShowing = false;
                return MenuItemClick != null;
            }
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item) { Item = item; }
            public IMenuItem Item { get; }
        }
    }

    public class Toast : Java.Lang.Object
    {
        private Toast(string text) { Text = text; }

        /// <summary>Stand-in: the toast's text.</summary>
        public string Text { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>Recorded in <see cref="Geraet.Toasts"/>.</summary>
        public void Show() => Geraet.Aufzeichnen(Geraet.Toasts, this);

        public override string ToString() => Text;
    }
}

namespace Android.Support.Design.Widget
{
    public class FloatingActionButton : Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}
