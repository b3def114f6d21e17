/*
 * Defines the region selection screen. It is given a List<Region> to show, and it reports a
 * selection as an Int32, along with initialisation and exit requests.
 */
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewRegionenAuswahl : IViewStandard
	{
		#region Public functions
		void RegionenAnzeigen (List<Region> regionenListe);
		#endregion

		#region Events
		event Action<Int32> NeueRegionAusgewaehlt;
		event Action FragmentInitialisiert;
		event Action AnwendungBeendenAngefordert;
		#endregion
	}
}
