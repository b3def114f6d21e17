/*
 * Defines the form that captures or edits a competition. The view exposes its fields as
 * properties, raises events for user actions and gets one error message per field through the
 * Ungueltig methods. Datum and Zeit can only be written; they are read back through
 * WettbewerbsDatumUndUhrzeit. ZeitWurdeGesetzt tells whether a time was set. The two age-group
 * events pair with the two Aktiviere methods, so the subscriber can switch which property
 * checkboxes apply.
 */
using System;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewNeuenWettbewerbErfassen : IViewStandard
	{
	#region Public Properties
		//Felder für neuen Wettbewerb
		String Name { set; get; }
		String Ort { set; get; }
		DateTime Datum { set; }
		DateTime Zeit { set; }
		Boolean ZeitWurdeGesetzt { get; }
		DateTime WettbewerbsDatumUndUhrzeit { get; }
		String Rasse { set; get; }
		String Passwort { set; get; }
		int AnzahlKuehe { set; get; }
		int Altersgrenze { set; get; }

		//Checkboxen für Eigenschaft
		Boolean NotenVorschlag { set; get; }
		Boolean Mannschaftswertung { set; get; }
		Boolean JungTiere1 { set; get; }
		Boolean JungTiere2 { set; get; }
		Boolean JungTiere3 { set; get; }
		Boolean JungTiere4 { set; get; }
		Boolean JungTiere5 { set; get; }
		Boolean AltTiere1 { set; get; }
		Boolean AltTiere2 { set; get; }
		Boolean AltTiere3 { set; get; }
		Boolean AltTiere4 { set; get; }
		Boolean AltTiere5 { set; get; }

		//Checkboxen für Altersgruppe
		Boolean AltersgruppeOhne { set; get; }
	    #endregion
	#region Public Function
        void SetEditModeView();
		void AktiviereEigenschaftenAltersgruppeOhne();
		void AktiviereEigenschaftenAltersgruppeJungAlt();
		/// <summary>
		/// Each Ungueltig method takes the text for one field, so every failed field is reported by
		/// its own call.
		/// </summary>
		void AnzahlKueheUngueltig(string fehlerMeldung);
		void PasswordUngueltig(string fehlerMeldung);
		void WettbewerbsnameUngueltig(String fehlerMeldung);
		void AltersgrenzeUngueltig(String fehlerMeldung);
		void OrtUngueltig(String fehlerMeldung);
		void RasseUngueltig(String fehlerMeldung);
		void DatumUngueltig(String fehlerMeldung);
		void ZeitUngueltig(String fehlerMeldung);
		void AnzeigeModusAktivieren();
		#endregion

		#region Events
		event Action FragmentInitialisiert;
		event Action AltersgruppeOhneGesetzt;
		event Action AltersgruppeJungAltGesetzt;
		event Action FragmentAdministratorAngefordert;
		event Action WettbewerbSpeichernAngefordert;
		/// <summary>
		/// Unlike the other events, these two pass the changed text as a String argument.
		/// </summary>
		event Action <String> WettbewerbsNameWurdeGeaendert;
		event Action <String> WettbewerbsOrtWurdeGeaendert;
        #endregion
    }
}
