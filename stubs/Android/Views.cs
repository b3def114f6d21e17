// Stand-in of the Mono.Android API (headless, nothing drawn): Android.Views and Android.Views.InputMethods,
// with only the members the Droid code calls. Views keep their state and raise their events; the
// inflaters build view trees and menus from the app's own layout and menu XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Text;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible, Invisible, Gone }

    public enum SoftInput { StateAlwaysVisible }

    public enum DescendantFocusability { BlockDescendants }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        internal Context Context { get; }
        public int Id { get; set; } = -1;
        public object Tag { get; set; }
        internal ViewGroup Parent { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Focusable { get; set; }
        internal bool FocusableInTouchMode;
        public int NextFocusDownId { get; set; } = -1;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        internal int BackgroundResource;
        /// <summary>
        /// Android gives a view's window token once the view is attached to a window, but this stub
        /// gives null for every view.
        /// </summary>
        public IBinder WindowToken => null;

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        /// <summary>Visible itself and along its parents.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        /// <summary>This view or one inside it holds the focus of its activity.</summary>
        public bool HasFocus
        {
            get
            {
                for (var v = (Context as Activity)?.Fokus; v != null; v = v.Parent)
                    if (v == this) return true;
                return false;
            }
        }

        /// <summary>As in touch mode: only visible, enabled fields that take focus in touch mode (EditText).</summary>
        public bool RequestFocus()
        {
            if (!Focusable || !FocusableInTouchMode || Visibility != ViewStates.Visible || !Enabled || !(Context is Activity activity))
                return false;
            lock (Geraet.UiSperre)
            {
                activity.Fokus = this;
            }
            return true;
        }

        /// <summary>A tap: raises Click.</summary>
        public virtual bool PerformClick()
        {
            lock (Geraet.UiSperre)
            {
                if (Click == null) return false;
                Click(this, EventArgs.Empty);
                return true;
            }
        }

        public bool PerformLongClick()
        {
            lock (Geraet.UiSperre)
            {
                if (LongClick == null) return false;
                LongClick(this, new LongClickEventArgs());
                return true;
            }
        }

        /// <summary>
        /// Every view left without an id keeps -1 here, so a search for -1 finds the first of them.
        /// Android's findViewById returns null for NO_ID (-1).
        /// </summary>
        public T FindViewById<T>(int id) where T : View => (T)Suchen(id);

        internal virtual View Suchen(int id) => Id == id ? this : null;

        public class LongClickEventArgs : EventArgs { }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _kinder = new();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => _kinder.Count;
        public DescendantFocusability DescendantFocusability { get; set; }

        public View GetChildAt(int index) => index >= 0 && index < _kinder.Count ? _kinder[index] : null;

        public void AddView(View child)
        {
            // Android throws an IllegalStateException for a child that already has a parent. This
            // stub throws InvalidOperationException instead.
            if (child.Parent != null) throw new InvalidOperationException("The view is already in a group");
            child.Parent = this;
            _kinder.Add(child);
        }

        internal void Entfernen(View child)
        {
            if (_kinder.Remove(child)) child.Parent = null;
        }

        internal void AlleEntfernen()
        {
            foreach (var k in _kinder) k.Parent = null;
            _kinder.Clear();
        }

        internal override View Suchen(int id)
        {
            if (Id == id) return this;
            foreach (var k in _kinder)
            {
                var v = k.Suchen(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;
            /// <summary>
            /// The width and height are ignored and nothing is stored, unlike Android, which keeps
            /// them on the params.
            /// </summary>
            public LayoutParams(int width, int height) { }
        }
    }

    /// <summary>The window of an activity: its decor view holds the content view.</summary>
    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { DecorView = new FrameLayout(context); }
        public View DecorView { get; }
        /// <summary>There is no soft keyboard: nothing to do.</summary>
        public void SetSoftInputMode(SoftInput mode) { }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
        int Size();
        IMenuItem GetItem(int index);
    }

    internal sealed class MenuEintrag : IMenuItem
    {
        public int ItemId { get; init; }
        public string Title { get; init; }
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public override string ToString() => Title;
    }

    internal sealed class MenuListe : IMenu
    {
        private readonly List<MenuEintrag> _eintraege = new();

        public IMenuItem FindItem(int id) => _eintraege.FirstOrDefault(e => e.ItemId == id);
        public int Size() => _eintraege.Count;
        public IMenuItem GetItem(int index) => _eintraege[index];

        internal void Hinzufuegen(MenuEintrag e) => _eintraege.Add(e);

        /// <summary>A visible item by its title or its id name (case ignored).</summary>
        internal IMenuItem Waehlen(Context context, string titelOderIdName)
        {
            var e = _eintraege.FirstOrDefault(x => x.IsVisible && (string.Equals(x.Title, titelOderIdName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(AppRessourcen.Name(context, "Id", x.ItemId), titelOderIdName, StringComparison.OrdinalIgnoreCase)));
            return e ?? throw new ArgumentException($"No visible menu item \"{titelOderIdName}\"; visible: "
                + string.Join(", ", _eintraege.Where(x => x.IsVisible).Select(x => x.Title)));
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        private const string AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context _context;

        internal MenuInflater(Context context) { _context = context; }

        /// <summary>Adds the items of Resources/menu/NAME.xml (groups flattened).</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var liste = (MenuListe)menu;
            // Only each item's id and title are read, and every item starts visible. An item with
            // android:visible="false" therefore shows here, unlike on Android. Items of a nested
            // submenu are added to this menu itself, where Android builds a SubMenu for them.
            foreach (var item in AppRessourcen.Datei(_context, "menu", "Menu", menuRes).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                string A(string n) => (string)item.Attribute(XName.Get(n, AndroidNs));
                liste.Hinzufuegen(new MenuEintrag
                {
                    ItemId = A("id") is string id ? AppRessourcen.Id(_context, "Id", id.Substring(id.IndexOf('/') + 1)) : 0,
                    Title = AppRessourcen.Text(_context, A("title")),
                });
            }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private const string AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context _context;

        internal LayoutInflater(Context context) { _context = context; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the view tree of Resources/layout/NAME.xml; attached to root, root is returned.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            lock (Geraet.UiSperre)
            {
                var view = Bauen(AppRessourcen.Datei(_context, "layout", "Layout", resource).Root);
                if (root != null && attachToRoot)
                {
                    root.AddView(view);
                    return root;
                }
                return view;
            }
        }

        private View Bauen(XElement element)
        {
            var v = Neu(element.Name.LocalName.Split('.').Last());
            Attribute(element, v);
            if (v is ViewGroup g)
                foreach (var kind in element.Elements()) g.AddView(Bauen(kind));
            return v;
        }

        /// <summary>
        /// A tag is matched by the last segment of its dotted name. Any tag not listed becomes a
        /// plain ViewGroup, whether it is a real widget such as a Spinner or an unknown name.
        /// Android builds the named class, or throws an InflateException for a class it cannot
        /// find.
        /// </summary>
        private View Neu(string name) => name switch
        {
            "View" => new View(_context),
            "TextView" => new TextView(_context),
            "EditText" => new EditText(_context),
            "Button" => new Button(_context),
            "ImageButton" => new ImageButton(_context),
            "CheckBox" => new CheckBox(_context),
            "ToggleButton" => new ToggleButton(_context),
            "RadioButton" => new RadioButton(_context),
            "RadioGroup" => new RadioGroup(_context),
            "ListView" => new ListView(_context),
            "ScrollView" => new ScrollView(_context),
            "TableLayout" => new TableLayout(_context),
            "LinearLayout" => new LinearLayout(_context),
            "FrameLayout" => new FrameLayout(_context),
            "FloatingActionButton" => new Android.Support.Design.Widget.FloatingActionButton(_context),
            _ => new ViewGroup(_context),
        };

        private void Attribute(XElement e, View v)
        {
            string A(string n) => (string)e.Attribute(XName.Get(n, AndroidNs));
            int IdVon(string wert) => AppRessourcen.Id(_context, "Id", wert.Substring(wert.IndexOf('/') + 1));

            if (A("id") is string id) v.Id = IdVon(id);
            if (A("visibility") is string sichtbar)
                v.Visibility = sichtbar == "gone" ? ViewStates.Gone : sichtbar == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (A("enabled") == "false") v.Enabled = false;
            if (A("nextFocusDown") is string naechstes) v.NextFocusDownId = IdVon(naechstes);
            if (v is TextView t)
            {
                if (A("text") is string text) t.SetzenOhneEreignisse(AppRessourcen.Text(_context, text));
                if (A("hint") is string hint) t.Hint = AppRessourcen.Text(_context, hint);
            }
            if (v is ToggleButton tb)
            {
                tb.TextOn = AppRessourcen.Text(_context, A("textOn")) ?? tb.Text;
                tb.TextOff = AppRessourcen.Text(_context, A("textOff")) ?? tb.Text;
            }
            // A ToggleButton that stays unchecked sees no change in Checked, so it keeps its
            // android:text instead of showing TextOff. Android's ToggleButton sets its text from
            // textOn or textOff by its state when it is built.
            if (v is CompoundButton cb) cb.Checked = A("checked") == "true";
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { NotAlways }

    public enum ShowFlags { Implicit, Forced }

    /// <summary>There is no soft keyboard: these calls do nothing.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => false;
        public bool ShowSoftInput(View view, ShowFlags flags) => false;
    }
}
