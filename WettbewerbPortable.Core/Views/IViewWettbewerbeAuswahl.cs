/*
 * Defines the competition selection screen. It shows a region name and a List<Wettbewerb>, and it
 * raises events for the chosen Wettbewerb, a login request, initialisation and exit.
 */
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewWettbewerbeAuswahl : IViewStandard
	{
		void ZeigeRegion(String regionName);
		void WettbewerbeAnzeigen(List<Wettbewerb> wettbewerbeListe);
		#region Events
		event Action FragmentInitialisiert;
		event Action <Wettbewerb> WettbewerbAuswahlAngefordert;
		event Action AnwendungBeendenAngefordert;
		event Action FragmentAnmeldungAngefordert;
		#endregion
	}
}
