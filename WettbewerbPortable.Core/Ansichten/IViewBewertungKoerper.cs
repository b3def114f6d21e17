/*
 * Declares the contract a view implements for the Koerper scores: thirteen integer properties plus
 * calls for control setup, focus moves and invalid marking. Groesse, Koerpertiefe, Staerke,
 * Beckenneigung and Beckenbreite have their own UngueltigSetzen method, and KoerperUngueltigSetzen
 * covers the whole category.
 */
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewBewertungKoerper : IViewStandard
    {
        int Beckenbreite { get; set; }
        int Beckenneigung { get; set; }
        int BCS { get; set; }
        int Groesse { get; set; }
        int KoerperGesamt { get; set; }
        int Koerpertiefe { get; set; }
        int LoseSchulter { get; set; }
        int Senkscheide { get; set; }
        int Staerke { get; set; }
        int TiefliegenderSchwanz { get; set; }
        int WeicheNiere { get; set; }
        int WeicherRuecken { get; set; }
        int WenigHerztiefe { get; set; }

        void KoerperControlsInitialisieren();
        void KoerperFocusAufDasErsteEingabefeld();
        void KoerperFocusResetAufHauptmerkmal();
        void GroesseUngueltigSetzen();
        void KoerpertiefeUngueltigSetzen();
        void StaerkeUngueltigSetzen();
        void BeckenneigungUngueltigSetzen();
        void BeckenbreiteUngueltigSetzen();
        void KoerperUngueltigSetzen();
    }
}
