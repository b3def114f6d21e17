/*
 * Declares the contract a view implements for the Milchtyp scores: five integer properties plus
 * calls for control setup, focus moves and invalid marking. Every property except MilchtypGesamt
 * has its own UngueltigSetzen method, and MilchtypUngueltigSetzen covers the whole category.
 */
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewBewertungMilchtyp : IViewStandard
    {
        int Harmonie { get; set; }
        int Milchcharakter { get; set; }
        int MilchtypGesamt { get; set; }
        int Rippenauspraegung { get; set; }
        int Skelett { get; set; }

        void MilchtypControlsInitialisieren();
        void MilchtypFocusAufDasErsteEingabefeld();
        void MilchtypFocusResetAufHauptmerkmal();
        void MilchcharakterUngueltigSetzen();
        void HarmonieUngueltigSetzen();
        void RippenauspraegungUngueltigSetzen();
        void SkelettUngueltigSetzen();
        void MilchtypUngueltigSetzen();
    }
}
