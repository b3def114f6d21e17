/*
 * Defines the rating screen. It combines the standard view members with the five category view
 * interfaces (Milchtyp, Fundament, Gesamt, Koerper, Euter) through inheritance. The view reports
 * each user request as a parameterless event. The subscriber answers by calling back the load,
 * tab-cleanup, scroll and edit-mode methods declared here. Control therefore leaves through events
 * and comes back through method calls.
 */
using System;
using WettbewerbPortable.Core.Ansichten;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewBewertungContainer : IViewStandard, IViewBewertungMilchtyp, IViewBewertungFundament ,
	IViewBewertungGesamt, IViewBewertungKoerper, IViewBewertungEuter
	{
		#region public Properties
		String Tier {set; get; }
		#endregion
		#region Events
		event Action BewertungKategorieEuterAngefordert;
		event Action BewertungKategorieFundamentAngefordert;
		event Action BewertungKategorieGesamtAngefordert;
		event Action BewertungKategorieKoerperAngefordert;
		event Action BewertungKategorieMilchtypAngefordert;
		/// <summary>
		/// Stepping forward and back through the tabs is raised separately from the direct category
		/// requests above, so a subscriber has to handle both ways of changing category.
		/// </summary>
		event Action BewertungKategorieWechselVorAngefordert;
		event Action BewertungKategorieWechselZurueckAngefordert;
		event Action BewertungSpeichernAngefordert;
		event Action FragmentInitialisiert;
		event Action ZurueckZurTieransichtAngefordert;
		event Action NotenvorschlagBerechnenAngefordert;
		#endregion
		#region public Functions
		void EuterLaden();
		void FundamentLaden();
		void GesamtLaden();
		void KoerperLaden();
		void MilchtypLaden();
		/// <summary>
		/// There is one cleanup method for each category, named after the tab that was just left.
		/// </summary>
		void ReiterNachDemSchaltenVonEuterAufraeumen();
		void ReiterNachDemSchaltenVonFundamentAufraeumen();
		void ReiterNachDemSchaltenVonGesamtAufraeumen();
		void ReiterNachDemSchaltenVonKoerperAufraeumen();
		void ReiterNachDemSchaltenVonMilchtypAufraeumen();
		void ScrollenZumAnfang();
		void NotenvorschlagBerechnenAktivieren();
		#endregion

		void BearbeitungsModusAktivieren(Boolean aktivieren);
	}
}
