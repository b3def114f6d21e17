/*
 * Android fragment base that implements the shared view interface with message and choice dialogs,
 * a blocking progress indicator, keyboard control, a version info dialog and PDF opening. Most
 * dialog methods post their work through Activity.RunOnUiThread, so background code may call them.
 * DialogMitAuswahlAnzeigen and DialogInfoAnzeigen build and show on the caller's thread, so they
 * belong on the UI thread. The single _progressDialog field links showing and hiding. Each member
 * reads Activity, so the fragment must be attached when called.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;

using System;
using Java.IO;
using Android.Net;

using WettbewerbPortable.Core.Views;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Helper;

namespace WettbewerbPortable.Droid
{
	public class StandardFragment : Fragment, IViewStandard
	{
		/// <summary>
		/// The progress dialog currently shown, or null when none is shown; it is only read or
		/// written inside UI-thread callbacks, so show and hide calls take effect in the order they
		/// were posted.
		/// </summary>
		private ProgressDialog _progressDialog;
		protected ICoreLogger _logger;

        public StandardFragment(string loggerName)
        {
			// Each instance gets its own logger, made by the platform-selected factory under the
			// given name.
			_logger = PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik.LoggerErzeugen(loggerName);
        }
                
        public void ProgressBarAnzeigen(string message)
		{
			Activity.RunOnUiThread(() =>
			{
				// Closes any earlier indicator first so repeated calls replace it rather than
				// stacking dialogs.
				_progressDialog?.Dismiss();

				_progressDialog = new ProgressDialog(Activity)
				{
					Indeterminate = true
				};
				_progressDialog.SetMessage(message);
				// Back cannot close it, so ProgressBarVerstecken is the only way this code removes
				// it.
				_progressDialog.SetCancelable(false);
				_progressDialog.Show();
			});
		}

		public void ProgressBarVerstecken()
		{
			Activity.RunOnUiThread(() =>
			{
				_progressDialog?.Dismiss();
				// Cleared so a later hide does nothing and a later show has no old dialog to
				// dismiss.
				_progressDialog = null;
			});
		}

		public void NachrichtAnzeigen(string header, string text)
		{
			Activity.RunOnUiThread(() =>
			{
				var builder = new AlertDialog.Builder(Activity);
				var dialog = builder.Create();
				dialog.SetTitle(header);
				dialog.SetMessage(text);
				// OK only closes the dialog; no callback is reported.
				dialog.SetButton("OK", (b, e) =>
				{
					dialog.Cancel();
				});

				dialog.Show();
			});
		}

		public void DialogMitEingabefeldOkAbbruchAnzeigen(string header, string text, Action<string> Bestaetigen, Action Abbrechen)
		{
			Activity.RunOnUiThread(() =>
			{
				var dialog = new AlertDialog.Builder(Activity).Create();

				EditText userInput = new EditText(Activity);
				userInput.Text = String.Empty;
				dialog.SetView(userInput);

				dialog.SetTitle(header);
				dialog.SetMessage(text);
				// The keyboard is hidden before the callback so it does not stay open after the
				// dialog closes; Bestaetigen gets the typed text, an empty string if nothing was
				// entered.
				dialog.SetButton("OK", (b, e) =>
				{
					TastaturFuerEditTextSchliessen(userInput);
					Bestaetigen(userInput.Text);
				});
				// Bestaetigen and Abbrechen are invoked without a null check, so callers must pass
				// both.
				dialog.SetButton2("Abbruch", (b, e) =>
				{
					TastaturFuerEditTextSchliessen(userInput);
					Abbrechen();
				});

				dialog.Show();
			});
		}

		public void TastaturFuerEditTextSchliessen(EditText editText)
		{
			var inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
			inputMethodManager.HideSoftInputFromWindow(editText.WindowToken, HideSoftInputFlags.NotAlways);
		}

		public void DialogJaNeinAnzeigen(string header, string text, Action AuswahlJa, Action AuswahlNein)
		{
			Activity.RunOnUiThread(() =>
			{
				var dialog = new AlertDialog.Builder(Activity).Create();
				dialog.SetTitle(header);
				dialog.SetMessage(text);
				dialog.SetButton("Ja", (b, e) =>
				{
					// Either callback may be null; the dialog then just closes.
					AuswahlJa?.Invoke();
				});
				dialog.SetButton2("Nein", (b, e) =>
				{
					AuswahlNein?.Invoke();
				});

				dialog.Show();
			});
		}

		public void DialogMitOkAnzeigen(string header, string text, Action bestaetigen)
		{
			Activity.RunOnUiThread(() =>
			{
				var dialog = new AlertDialog.Builder(Activity).Create();
				dialog.SetTitle(header);
				dialog.SetMessage(text);
				dialog.SetButton("OK", (b, e) =>
				{
						bestaetigen?.Invoke();
				});

				dialog.Show();
			});
		}

		public void DialogMitAuswahlAnzeigen(string title, string[] items, int item, Action<int> actionSelect)
		{
			var builder = new AlertDialog.Builder(base.Activity);
			builder.SetTitle(title);
			builder.SetSingleChoiceItems(items, item, (s, e) =>
			{
				// Fires on every tap with the tapped index, before OK or Abbrechen; those buttons
				// do nothing, so the last tapped index stays reported either way.
				actionSelect(e.Which);
			});
			builder.SetPositiveButton("OK", (b, e) =>
			{
			});
			builder.SetNegativeButton("Abbrechen", (b, e) =>
			{
			});
			builder.SetCancelable(false);
			builder.Show();
		}

		public void DialogInfoAnzeigen()
		{
			// Reads this app's own package entry; flags 0 requests no extra details.
			PackageInfo info = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0);
			string versionName = info.VersionName;
			string versionCode = info.VersionCode.ToString();

			View content = base.Activity.LayoutInflater.Inflate(Resource.Layout.dialog_info, null);
			TextView atv_version = content.FindViewById<TextView>(Resource.Id.atv_version);
			// For example, name "1.2" and code 7 give "VERSION 1.2 BUILD 7".
			atv_version.Text = string.Format("VERSION {0} BUILD {1}", versionName, versionCode);

			AlertDialog.Builder builder = new AlertDialog.Builder(base.Activity);
			builder.SetTitle("Info");
			builder.SetView(content);
			builder.SetPositiveButton("OK", (b, e) =>
			{
			});
			builder.SetCancelable(false);
			builder.Show();
		}

		public void TastaturOeffnen()
		{
			Activity.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
		}

		public void TastaturFuerFokusiertesEditTextSchliessen()
		{
			var inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);

			// With no focused view there is no window token to use, so nothing happens.
			if (Activity.CurrentFocus != null)
			{
				inputMethodManager.HideSoftInputFromWindow(Activity.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
			}
		}

		public void TastaturFuerFokusiertesEditTextOeffnen()
		{
			var inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);

			if (Activity.CurrentFocus != null)
			{
				inputMethodManager.ShowSoftInput(Activity.CurrentFocus, ShowFlags.Forced);
			}
		}

		public void OpenPdfFile(String filename)
		{
			File file = new Java.IO.File(filename);

			// A missing file is ignored silently, with no toast and no log entry.
			if (file.Exists())
			{
				try
				{
					var intent = new Intent(Intent.ActionView);

					intent.SetDataAndType(Android.Net.Uri.FromFile(file), "application/pdf");
					// NoHistory keeps the viewer out of the back stack once the user leaves it.
					intent.SetFlags(ActivityFlags.NoHistory);

					// The chooser lets the user pick a viewer; if none can be started, the catch
					// below shows a toast and logs the error.
					Activity.StartActivity(Intent.CreateChooser(intent, "Open pdf file"));
				}
				catch (ActivityNotFoundException ex)
				{
					Toast.MakeText(Activity, "No PDF viewer available", ToastLength.Short).Show();

					_logger.LogError("Fehler beim oeffnen der PDF-Datei ex:" + ex.Message);
				}
			}
		}
	}
}
