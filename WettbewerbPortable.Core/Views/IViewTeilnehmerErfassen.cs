/*
 * Defines the participant entry form. It shows the competition name and date as strings and
 * exposes the personal data, team abbreviation and TeilnehmerArt as properties. The subscriber
 * reacts to name changes, team-abbreviation validation and other events. It steers the user with
 * the FocusAuf methods.
 */
using System;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewTeilnehmerErfassen : IViewStandard
	{
	#region Public Properties
		String Wettbewerbsname { set; get; }
		String Wettbewerbsdatum { set; get; }
		String Name { set; get; }
		String Vorname { set; get; }
		DateTime Geburtsdatum { set; get; }
		String Strasse { set; get; }
		String Postleitzahl { set; get; }
		String Ort { set; get; }
		String MannschaftKurz { set; get; }
		String MannschaftLang { set; get; }
		/// <summary>
		/// This method sits among the properties; it shows or hides the long team name according to
		/// the flag.
		/// </summary>
		void MannschaftLangAnzeigen(Boolean anzeigen);
		TeilnehmerArt TeilnehmerArt { set; get; }
        #endregion

		#region Public Function
		void BearbeitungAnsichtSetzen();
		void FocusAufNameSetzen();
        void FocusAufVornameSetzen();
        void FocusAufStrasseSetzen();
        void FocusAufPLZSetzen();
		void FocusAufOrtSetzen();
		#endregion

		#region Events
		event Action AnmeldenTeilnehmerAngefordert;
		event Action FragmentInitialisiert;
		event Action <String> VergleichswettbewerberAnmeldungAngefordert;
		event Action ZurueckZurTeilnehmerHauptansicht;
		event Action MannschaftKurzValidierenAnfordern;
		event Action <String> NamenWurdeGeaendert;
		event Action <String> VornameWurdeGeaendert;
		event Action MannschaftsInfoAngefordert;
		#endregion
	}
}
