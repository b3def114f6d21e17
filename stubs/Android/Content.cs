// Stand-in of the Mono.Android API (headless, nothing drawn): Android.Content (.PM, .Res), Android.OS,
// Android.Net, Android.Util, Android.Runtime, Android.Graphics, Android.Text, Java.Lang and Java.IO, with
// only the members the Droid code calls. Resources, the manifest and the layouts come from the app
// assembly (the one holding a class named Resource), where they are embedded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views.InputMethods;

namespace Java.Lang
{
    /// <summary>
    /// Empty in this stub, unlike Mono.Android's Java.Lang.Object, which wraps a Java peer through
    /// a JNI handle and can be disposed.
    /// </summary>
    public class Object { }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        private readonly string _pfad;
        /// <summary>
        /// The path is made absolute here, so ToString gives the full path, unlike java.io.File,
        /// whose toString returns the path as it was given.
        /// </summary>
        public File(string path) { _pfad = System.IO.Path.GetFullPath(path); }
        public bool Exists() => System.IO.File.Exists(_pfad) || Directory.Exists(_pfad);
        public override string ToString() => _pfad;
    }
}

namespace Android.Runtime
{
    /// <summary>Only here so that <c>using Android.Runtime;</c> resolves.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute { }
}

namespace Android.Graphics
{
    /// <summary>
    /// Has no members in this stub, unlike Android.Graphics.Color, which carries the A, R, G and B
    /// channels.
    /// </summary>
    public struct Color { }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>A medium-density tablet: 1 dp is 1 px.</summary>
        public float Density => 1f;
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs { }
}

namespace Android.OS
{
    /// <summary>
    /// Holds no values in this stub, unlike Android's Bundle, which stores key-value pairs.
    /// </summary>
    public class Bundle : Java.Lang.Object { }

    public interface IBinder { }

    public static class Build
    {
        /// <summary>Stable per device, i.e. per HOME: derived from the personal folder's path.</summary>
        public static string Serial =>
            Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.PersoenlicherOrdner)))[..16];
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";

        /// <summary>
        /// The app's personal folder (SpecialFolder.Personal, on Linux HOME/Documents), made if missing:
        /// a device always has it.
        /// </summary>
        internal static string PersoenlicherOrdner => System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create);

        /// <summary>"sdcard" below the personal folder; it has a Download folder, as on a device.</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var pfad = Path.Combine(PersoenlicherOrdner, "sdcard");
                Directory.CreateDirectory(Path.Combine(pfad, DirectoryDownloads));
                return new Java.IO.File(pfad);
            }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;
        private Uri(string text) { _text = text; }
        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.ToString()).AbsoluteUri);
        public override string ToString() => _text;
    }
}

namespace Android.Content
{
    /// <summary>
    /// Only NoHistory, which is 0 here, unlike Android, where FLAG_ACTIVITY_NO_HISTORY is
    /// 0x40000000 among many other flags.
    /// </summary>
    public enum ActivityFlags { NoHistory }

    /// <summary>Never thrown: an intent is only recorded.</summary>
    public class ActivityNotFoundException : Exception { }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        private Resources _resources;
        private PackageManager _packageManager;

        public Resources Resources => _resources ??= new Resources(this);
        public PackageManager PackageManager => _packageManager ??= new PackageManager(this);
        public string PackageName => PackageManager.Manifest.Root?.Attribute("package")?.Value;

        /// <summary>
        /// Any name but InputMethodService gives null here, unlike Android, which returns a service
        /// for each of its known names.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) =>
            name == InputMethodService ? new InputMethodManager() : null;

        /// <summary>Nothing is started: the intent is recorded in <see cref="Geraet.Intents"/>.</summary>
        public void StartActivity(Intent intent) => Geraet.Aufzeichnen(Geraet.Intents, intent);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        private const string ActionChooser = "android.intent.action.CHOOSER";

        private readonly string _action;
        private Android.Net.Uri _data;
        private string _type;
        // A chooser's offered intent and title.
        private Intent _chooserZiel;
        private string _chooserTitel;

        public Intent(string action) { _action = action; }

        public Intent SetDataAndType(Android.Net.Uri data, string type) { _data = data; _type = type; return this; }
        /// <summary>Nothing is started, so flags change nothing.</summary>
        public Intent SetFlags(ActivityFlags flags) => this;
        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser) { _chooserZiel = target, _chooserTitel = title };
        /// <summary>
        /// The text differs from Android's, which has the form Intent { act=... dat=... typ=... }.
        /// </summary>
        public override string ToString() =>
            _chooserZiel != null ? $"{_action} \"{_chooserTitel}\": {_chooserZiel}" : $"{_action} {_data} {_type}".TrimEnd();
    }
}

namespace Android.Content.PM
{
    public enum PackageInfoFlags { }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        private const string AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context _context;
        private XDocument _manifest;

        internal PackageManager(Context context) { _context = context; }

        /// <summary>The app's Properties/AndroidManifest.xml, embedded as resource "AndroidManifest.xml".</summary>
        internal XDocument Manifest => _manifest ??= AppRessourcen.Lesen(_context, "AndroidManifest.xml")
            ?? throw new InvalidOperationException("AndroidManifest.xml is not embedded in the app assembly");

        /// <summary>
        /// Both arguments are ignored here and the app's own manifest is read, so an unknown
        /// package name does not throw NameNotFoundException as it does on Android.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var wurzel = Manifest.Root;
            return new PackageInfo
            {
                VersionName = wurzel.Attribute(XName.Get("versionName", AndroidNs))?.Value,
                VersionCode = int.Parse(wurzel.Attribute(XName.Get("versionCode", AndroidNs))?.Value ?? "0", CultureInfo.InvariantCulture),
            };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private readonly Context _context;
        internal Resources(Context context) { _context = context; }

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        /// <summary>A &lt;dimen&gt; of Resources/values in pixels.</summary>
        public float GetDimension(int id)
        {
            var name = AppRessourcen.Name(_context, "Dimension", id);
            var wert = AppRessourcen.Wert(_context, "dimen", name)
                ?? throw new ArgumentException($"No dimen {id}");
            var zahl = new string(wert.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            var px = float.Parse(zahl, CultureInfo.InvariantCulture);
            // Every unit but px, including sp, pt, in and mm, is scaled by Density as dp is,
            // unlike Android, which converts each unit by its own factor.
            return wert.EndsWith("px") ? px : px * DisplayMetrics.Density;
        }
    }

    /// <summary>
    /// The app's resources: the ids of <c>*.Resource+Layout/+Menu/+Id/...</c> (const ints) and the embedded
    /// files "layout/NAME.xml", "menu/NAME.xml", "values/*.xml" and "AndroidManifest.xml".
    /// </summary>
    internal static class AppRessourcen
    {
        private static Assembly _app;
        private static readonly Dictionary<string, Dictionary<string, int>> _ids = new();
        private static readonly Dictionary<string, Dictionary<int, string>> _namen = new();
        private static Dictionary<(string, string), string> _werte;

        internal static Assembly App(Context context)
        {
            if (_app != null) return _app;
            var kandidaten = new[] { context?.GetType().Assembly, Geraet.Activity?.GetType().Assembly }
                .Concat(AppDomain.CurrentDomain.GetAssemblies());
            foreach (var a in kandidaten)
                if (a != null && !a.IsDynamic && ResourceKlasse(a) != null)
                    return _app = a;
            throw new InvalidOperationException("No loaded assembly holds a class named Resource (the app)");
        }

        private static Type ResourceKlasse(Assembly a)
        {
            try { return a.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Layout") != null); }
            catch (ReflectionTypeLoadException) { return null; }
        }

        private static Dictionary<string, int> Tabelle(Context context, string art)
        {
            lock (_ids)
            {
                if (_ids.TryGetValue(art, out var t)) return t;
                t = new Dictionary<string, int>();
                var klasse = ResourceKlasse(App(context))?.GetNestedType(art);
                if (klasse != null)
                    foreach (var f in klasse.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        t[f.Name] = (int)f.GetValue(null);
                _ids[art] = t;
                _namen[art] = t.GroupBy(p => p.Value).ToDictionary(g => g.Key, g => g.First().Key);
                return t;
            }
        }

        /// <summary>Id of a resource name.</summary>
        internal static int Id(Context context, string art, string name)
        {
            var t = Tabelle(context, art);
            lock (_ids) return t.TryGetValue(name, out var id) ? id : throw new ArgumentException($"Resource {art}.{name} not found");
        }

        internal static string Name(Context context, string art, int id)
        {
            Tabelle(context, art);
            lock (_ids) return _namen[art].TryGetValue(id, out var n) ? n : null;
        }

        /// <summary>An embedded XML file of the app, or null; the name's case is ignored.</summary>
        internal static XDocument Lesen(Context context, string resourceName)
        {
            var app = App(context);
            var echt = app.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, resourceName, StringComparison.OrdinalIgnoreCase));
            if (echt == null) return null;
            using var s = app.GetManifestResourceStream(echt);
            return XDocument.Load(s);
        }

        /// <summary>The XML file of a layout or menu id ("layout"/"Layout", "menu"/"Menu").</summary>
        internal static XDocument Datei(Context context, string ordner, string art, int id)
        {
            var name = Name(context, art, id) ?? throw new ArgumentException($"No {ordner} {id}");
            return Lesen(context, $"{ordner}/{name}.xml") ?? throw new ArgumentException($"{ordner}/{name}.xml is not embedded in the app assembly");
        }

        /// <summary>A value of Resources/values (e.g. "dimen") by name, or null.</summary>
        internal static string Wert(Context context, string typ, string name)
        {
            lock (_ids)
            {
                if (_werte == null)
                {
                    _werte = new Dictionary<(string, string), string>();
                    var app = App(context);
                    foreach (var n in app.GetManifestResourceNames().Where(n => n.StartsWith("values/", StringComparison.OrdinalIgnoreCase)))
                    {
                        using var s = app.GetManifestResourceStream(n);
                        foreach (var e in XDocument.Load(s).Root.Elements())
                            _werte[(e.Name.LocalName, (string)e.Attribute("name"))] = e.Value;
                    }
                }
                return _werte.TryGetValue((typ, name), out var w) ? w : null;
            }
        }

        /// <summary>A literal text attribute; a leading \? is an escape.</summary>
        internal static string Text(Context context, string wert) =>
            wert != null && wert.StartsWith("\\?") ? wert.Substring(1) : wert;
    }
}
