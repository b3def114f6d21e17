/*
 * Defines the participant list of one competition, labelled with the region and competition names.
 * The subscriber passes the list together with a flag saying whether the competition is closed. It
 * receives delete, change and select requests as events that carry the affected Teilnehmer.
 */
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewTeilnehmerHauptansicht : IViewStandard
	{
	#region Public Properties
		String RegionName { set; get; }
		String WettbewerbName { set; get; }
		#endregion

		#region Public Functions
		void TeilnehmerAnzeigen(List<Teilnehmer> teilnehmerListe, Boolean wettbewerbAbgeschlossen);
		void NeueButtonZuruecksetzen(Boolean entfernen);
		void ErgebnisseAnfordernAktivieren(Boolean aktivieren);
        /// <summary>
        /// Returns a String built from the participant, the competition and two rating lists: the
        /// participant's own ratings and those of the comparison rater.
        /// </summary>
        String ErgebnisprotokollErstellen(Teilnehmer teilnehmer, Wettbewerb wettbewerb, List<Tierbewertung> bewertungenTeilnehmer, List<Tierbewertung> bewertungenVergleichsbewerter);
		#endregion
		#region Events
		event Action FragmentInitialisiert;
		event Action <Teilnehmer> TeilnehmerLoeschenAngefordert;
		event Action <Teilnehmer> TeilnehmerAendernAngefordert;
		event Action TeilnehmerErfassenAngefordert;
		event Action <Teilnehmer> TeilnehmerAusgewaehlt;
		event Action DemoteilnehmerZurueckSetzenAngefordert;
        event Action WettbewerbsErgebnisseAnfordern;
		#endregion
	}
}
