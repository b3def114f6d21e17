using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Views
{
    /// <summary>
    /// Administrator Ansicht kurz NACH der Anmeldung
    /// </summary>
    public interface IViewAdministratorHauptansicht : IViewStandard
    {
        /// <summary>
        /// Raised once the fragment has been set up, so the presenter can start filling the view.
        /// </summary>
        event Action FragmentInitialisiert;
        event Action WettbewerbsserverAdministrierenAngefordert;
        event Action NeuenWettbewerbErfassenAngefordert;
        event Action AnwendungBeendenAngefordert;
        /// <summary>
        /// The competition events carry the selected Wettbewerb so the presenter does not have to
        /// track the current selection itself.
        /// </summary>
        event Action<Wettbewerb> WettbewerbAktualisierenAngefordert;
        event Action<Wettbewerb> WettbewerbLoeschenAngefordert;
        event Action<Wettbewerb> WettbewerbsfreigabeAufhebenAngefordert;
        event Action<Wettbewerb> WettbewerbAnsehenAngefordert;
        /// <summary>
        /// The parameter decides whether the "new" button is removed or restored.
        /// </summary>
        void NeueButtonZuruecksetzen(bool entfernen);
        /// <summary>
        /// Zeigt die ausgewählte Region in der View an
        /// </summary>
        /// <param name="region">Ort inkl. Bundesland</param>
        void ZeigeRegion(string region);

        /// <summary>
        /// Called die Fragmentklasse um Wettbewerbe in der View anzeigen zu lassen.
        /// </summary>
        /// <param name="wettbewerbe">Liste mit Wettbewerben</param>
        void ZeigeWettbewerbe(List<Wettbewerb> wettbewerbe);
        /// <summary>
        /// Re-attaches the event handlers of the new-competition controls; it is a separate step
        /// from NeueButtonZuruecksetzen.
        /// </summary>
        void EreignisseNeueSetzen();
        
    }
}
