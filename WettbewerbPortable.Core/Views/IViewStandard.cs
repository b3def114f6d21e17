/*
 * Defines the base contract that every view interface here inherits except IViewMain. It covers
 * the progress indicator, messages, dialogs, the keyboard and opening a PDF.
 */
using System;
namespace WettbewerbPortable.Core.Views
{
	public interface IViewStandard
	{
		void ProgressBarAnzeigen(string nachrichtText);
		void ProgressBarVerstecken();
		void NachrichtAnzeigen(string ueberschrift, string nachrichtText);
		/// <summary>
		/// Dialogs take their follow-up steps as callbacks. The input dialog hands the entered
		/// string to Bestaetigen, so results arrive there and not as return values.
		/// </summary>
		void DialogMitEingabefeldOkAbbruchAnzeigen(string header, string text, Action<string> Bestaetigen, Action Abbrechen);
		void DialogMitOkAnzeigen(string header, string text, Action bestaetigen);
		void DialogJaNeinAnzeigen(string header, string text, Action AuswahlJa, Action AuswahlNein);
		void TastaturFuerFokusiertesEditTextSchliessen();
		void TastaturFuerFokusiertesEditTextOeffnen();
		void OpenPdfFile(String filename);
	}
}
