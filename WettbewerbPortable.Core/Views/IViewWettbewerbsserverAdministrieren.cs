/*
 * Defines the server settings screen. The subscriber switches between central and regional mode,
 * fills the URL and FTP directory fields and enables or disables them. It reads the user's entries
 * back through the GebeAngabe methods.
 */
using System;

namespace WettbewerbPortable.Core.Views
{
	public interface IViewWettbewerbsserverAdministrieren : IViewStandard
	{
	#region Public Functions
		void ZeigeRegion(String region);
		void AktiviereZentralServer();
		void AktiviereRegionalServer();
		void SetzeWebserviceURL(String webServiceURL);
		void SetzeFTPVerzeichnis(String ftpVerzeichnis);
		void AktiviereTextURL();
		void DeaktiviereTextURL();
		void AktiviereTextVerzeichnis();
		void DeaktiviereTextVerzeichnis();
		/// <summary>
		/// Returns the server choice as a Boolean, which can only tell apart two modes.
		/// </summary>
		Boolean GebeAngabeServer();
		String GebeAngabeURL();
		String GebeAngabeFTPVerzeichnis();
		#endregion
	#region Events
		event Action FragmentInitialisiert;
		event Action ZentralserverGesetzt;
		event Action RegionalserverGesetzt;
		event Action UebernehmeWettbewerbsserverDatenAngefordert;
		event Action FragmentAdministratorAngefordert;
		#endregion
	}
}
