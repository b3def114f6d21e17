// The device of the Android stand-in (headless): starts the activity marked MainLauncher = true,
// then reads one command a line from stdin and prints the screen as text after each.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Geraet
{
    public static class Program
    {
        private const string Hilfe =
            "commands: show | tap ID | longtap ID | type ID TEXT | tick ID | row LIST N|TEXT | rowtap LIST N|TEXT ID | menu ITEM | popup ITEM |\n" +
            "          press BUTTON | dialogtype TEXT | choose N | date YYYY-MM-DD | time HH:MM | wait [SECONDS] | quit";

        private static int _toastsGezeigt, _intentsGezeigt;

        public static int Main(string[] args)
        {
            DiagnosticListener.AllListeners.Subscribe(new AnfragenZaehler());
            var app = Assembly.Load(args.Length > 0 ? args[0] : "WettbewerbPortable.Droid");
            Android.App.Geraet.HauptActivityStarten(app);
            Console.WriteLine(Hilfe);
            Warten(60);
            Console.WriteLine(Bildschirm());

            string zeile;
            while ((zeile = Console.ReadLine()) != null)
            {
                zeile = zeile.Trim();
                if (zeile.Length == 0 || zeile.StartsWith("#")) continue;
                Console.WriteLine("> " + zeile);
                if (zeile == "quit") break;
                try
                {
                    Ausfuehren(zeile);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("! " + ex.Message);
                }
                Console.WriteLine(Bildschirm());
                if (Android.App.Geraet.Activity.IsFinishing)
                {
                    Console.WriteLine("(app finished)");
                    break;
                }
            }
            return 0;
        }

        /// <summary>Runs one command line on the device.</summary>
        public static void Ausfuehren(string zeile)
        {
            var teile = zeile.Split(' ', 2);
            var rest = teile.Length > 1 ? teile[1] : "";
            var activity = Android.App.Geraet.Activity;
            switch (teile[0])
            {
                case "show":
                    break;
                case "tap":
                case "tick":
                    // A disabled view takes no tap, as on a device.
                    Ui(() => { var view = View(rest); if (view.Enabled) view.PerformClick(); });
                    break;
                case "longtap":
                    Ui(() => View(rest).PerformLongClick());
                    break;
                case "type":
                    var feld = rest.Split(' ', 2);
                    Ui(() => ((TextView)View(feld[0])).Text = feld.Length > 1 ? feld[1] : "");
                    break;
                case "row":
                case "rowtap":
                    var a = rest.Split(' ');
                    Ui(() =>
                    {
                        var liste = (AdapterView)View(a[0]);
                        var position = int.TryParse(a[1], out var nummer) ? nummer - 1 : Zeile(liste, a[1]);
                        var zeilenView = liste.RowViews[position];
                        if (teile[0] == "row")
                            liste.PerformItemClick(zeilenView, position, position);
                        else
                            Gefunden(zeilenView.FindViewById<View>(IdWert(a[2])), a[2]).PerformClick();
                    });
                    break;
                case "menu":
                    Ui(() => activity.ChooseOptionsItem(rest));
                    break;
                case "popup":
                    Ui(() => Gefunden(Android.App.Geraet.OffenesPopup, "popup").ChooseItem(rest));
                    break;
                case "press":
                    Ui(() => Dialog().PressButton(rest));
                    break;
                case "dialogtype":
                    Ui(() => Dialog().TypeText(rest));
                    break;
                case "choose":
                    Ui(() => Dialog().ChooseItem(int.Parse(rest) - 1));
                    break;
                case "date":
                    var datum = DateTime.Parse(rest);
                    Ui(() =>
                    {
                        var dialog = (DatePickerDialog)Dialog();
                        dialog.DatePicker.UpdateDate(datum.Year, datum.Month - 1, datum.Day);
                        dialog.PressButton("OK");
                    });
                    break;
                case "time":
                    var zeit = TimeSpan.Parse(rest);
                    Ui(() =>
                    {
                        var dialog = (TimePickerDialog)Dialog();
                        dialog.UpdateTime(zeit.Hours, zeit.Minutes);
                        dialog.PressButton("OK");
                    });
                    break;
                case "wait":
                    Warten(rest.Length > 0 ? int.Parse(rest) : 60);
                    return;
                default:
                    Console.WriteLine(Hilfe);
                    return;
            }
            // The app's background calls (web service) answer on other threads: give them time.
            Warten(60);
        }

        /// <summary>
        /// Waits until no HTTP request of the app is under way, no progress dialog is open and the screen
        /// has stayed the same for a moment, at most the given seconds.
        /// </summary>
        public static void Warten(int sekunden)
        {
            var uhr = Stopwatch.StartNew();
            var vorher = Bildschirm(false);
            var ruhigSeit = uhr.ElapsedMilliseconds;
            while (uhr.Elapsed.TotalSeconds < sekunden)
            {
                Thread.Sleep(100);
                var jetzt = Bildschirm(false);
                if (jetzt != vorher || Volatile.Read(ref _laufendeAnfragen) > 0 || Android.App.Geraet.OffenerFortschrittsdialog != null)
                {
                    vorher = jetzt;
                    ruhigSeit = uhr.ElapsedMilliseconds;
                }
                else if (uhr.ElapsedMilliseconds - ruhigSeit >= 700)
                {
                    return;
                }
            }
        }

        private static int _laufendeAnfragen;

        /// <summary>Counts the app's HTTP requests under way (the web service calls), from HttpClient's diagnostics.</summary>
        private sealed class AnfragenZaehler : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this);
            }

            public void OnNext(KeyValuePair<string, object> ereignis)
            {
                if (ereignis.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref _laufendeAnfragen);
                else if (ereignis.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref _laufendeAnfragen);
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }

        private static void Ui(Action aktion) => Android.App.Geraet.UiAusfuehren(aktion);

        /// <summary>The first row of a list that shows the given text.</summary>
        private static int Zeile(AdapterView liste, string text)
        {
            for (var i = 0; i < liste.RowViews.Count; i++)
            {
                var zeile = new StringBuilder();
                ViewSchreiben(zeile, liste.RowViews[i], "");
                if (zeile.ToString().Contains(text)) return i;
            }
            throw new InvalidOperationException("no row shows: " + text);
        }

        private static T Gefunden<T>(T wert, string was) where T : class =>
            wert ?? throw new InvalidOperationException("not on screen: " + was);

        private static AlertDialog Dialog() => Gefunden(Android.App.Geraet.OffenerDialog, "dialog");

        private static int IdWert(string name)
        {
            var typ = Android.App.Geraet.Activity.GetType().Assembly.GetTypes().First(t => t.FullName.EndsWith(".Resource+Id"));
            var feld = typ.GetField(name) ?? throw new InvalidOperationException("no such id: " + name);
            return (int)feld.GetValue(null);
        }

        /// <summary>A shown view by its id name: in the open dialog first, else in the activity.</summary>
        private static View View(string name)
        {
            var id = IdWert(name);
            var dialogView = Android.App.Geraet.OffenerDialog?.CustomView?.FindViewById<View>(id);
            var view = dialogView ?? Android.App.Geraet.Activity.FindViewById<View>(id);
            return view != null && view.IsShown ? view : Gefunden<View>(null, name);
        }

        #region Bildschirm
        /// <summary>The screen as text: views with their id names and texts, list rows, menu, dialog, toasts, intents.</summary>
        public static string Bildschirm(bool neueMeldungen = true)
        {
            lock (Android.App.Geraet.UiSperre)
            {
                var activity = Android.App.Geraet.Activity;
                var text = new StringBuilder();
                text.AppendLine($"== {activity.GetType().Name}: {activity.Title} ==");
                ViewSchreiben(text, activity.Window.DecorView, "");
                var menue = activity.OptionsMenu;
                var eintraege = Enumerable.Range(0, menue.Size()).Select(menue.GetItem).Where(i => i.IsVisible).Select(i => i.Title);
                text.AppendLine("menu: " + string.Join(" | ", eintraege));
                var popup = Android.App.Geraet.OffenesPopup;
                if (popup != null)
                {
                    var punkte = Enumerable.Range(0, popup.Menu.Size()).Select(popup.Menu.GetItem).Where(i => i.IsVisible).Select(i => i.Title);
                    text.AppendLine("-- popup: " + string.Join(" | ", punkte));
                }
                var fortschritt = Android.App.Geraet.OffenerFortschrittsdialog;
                if (fortschritt != null) text.AppendLine($"-- progress: {fortschritt.Message}");
                var dialog = Android.App.Geraet.OffenerDialog;
                if (dialog != null && dialog != fortschritt)
                {
                    text.AppendLine($"-- dialog \"{dialog.Title}\": {dialog.Message}");
                    if (dialog.Items != null)
                        for (var i = 0; i < dialog.Items.Length; i++)
                            text.AppendLine($"   {i + 1}: {dialog.Items[i]}{(i == dialog.CheckedItem ? " (x)" : "")}");
                    if (dialog is DatePickerDialog datum) text.AppendLine($"   date: {datum.DatePicker.DateTime:yyyy-MM-dd}");
                    if (dialog.CustomView != null) ViewSchreiben(text, dialog.CustomView, "   ");
                    text.AppendLine("   buttons: " + string.Join(" | ", dialog.Buttons.Select(b => b.Text)));
                }
                if (neueMeldungen)
                {
                    foreach (var toast in Android.App.Geraet.Toasts.Skip(_toastsGezeigt)) text.AppendLine($"-- toast: {toast.Text}");
                    foreach (var intent in Android.App.Geraet.Intents.Skip(_intentsGezeigt)) text.AppendLine($"-- intent: {intent}");
                    _toastsGezeigt = Android.App.Geraet.Toasts.Count;
                    _intentsGezeigt = Android.App.Geraet.Intents.Count;
                }
                return text.ToString().TrimEnd();
            }
        }

        private static void ViewSchreiben(StringBuilder text, View view, string einzug)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            var zeile = ViewBeschreiben(view);
            if (zeile != null) text.AppendLine(einzug + zeile);
            if (view is AdapterView liste)
            {
                for (var i = 0; i < liste.RowViews.Count; i++)
                {
                    var zeilenText = new StringBuilder();
                    ViewSchreiben(zeilenText, liste.RowViews[i], "");
                    text.AppendLine($"{einzug}  {i + 1}: {zeilenText.ToString().Trim().Replace(Environment.NewLine, "  ")}");
                }
                return;
            }
            if (view is ViewGroup gruppe)
                for (var i = 0; i < gruppe.ChildCount; i++)
                    ViewSchreiben(text, gruppe.GetChildAt(i), zeile == null ? einzug : einzug + "  ");
        }

        private static string ViewBeschreiben(View view)
        {
            var name = view.Id > 0 ? Android.App.Geraet.IdName(view.Id) : null;
            var teile = new List<string>();
            if (view is CompoundButton knopf) teile.Add(knopf.Checked ? "[x]" : "[ ]");
            if (view is TextView textView)
            {
                if (!string.IsNullOrEmpty(textView.Text)) teile.Add($"\"{textView.Text}\"");
                else if (view is EditText && !string.IsNullOrEmpty(textView.Hint)) teile.Add($"({textView.Hint})");
                if (!string.IsNullOrEmpty(textView.Error)) teile.Add($"!{textView.Error}!");
            }
            if (name == null && teile.Count == 0) return null;
            if (!view.Enabled) teile.Add("(disabled)");
            return $"{(name != null ? "[" + name + "] " : "")}{view.GetType().Name} {string.Join(" ", teile)}".TrimEnd();
        }
        #endregion
    }
}
