/*
 * Declares a view with five integer totals, one overall and one per category. It has a single
 * setup call and no focus or invalid marking.
 */
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewBewertungGesamt: IViewStandard 
    {
        int Gesamt { get; set; }
        int GesamtKoerper { get; set; }
        int GesamtEuter { get; set; }
        int GesamtFundament { get; set; }
        int GesamtMilchtyp { get; set; }

        void GesamtControlsInitialisieren();
    }
}
