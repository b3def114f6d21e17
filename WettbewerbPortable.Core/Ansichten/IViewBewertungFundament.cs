/*
 * Declares the contract a view implements for the Fundament scores: thirteen integer properties
 * that the presenter reads and writes, plus calls for control setup, focus moves and invalid
 * marking. Five properties have their own UngueltigSetzen method, and FundamentUngueltigSetzen
 * covers the whole category.
 */
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewBewertungFundament : IViewStandard
    {
        int Bewegung { get; set; }
        int FundamentGesamt { get; set; }
        int HintBeinstellung { get; set; }
        int Hinterbeinwinkel { get; set; }
        int Klauenwinkel { get; set; }
        int Limax { get; set; }
        int NiedrigeTrachtenhoehe { get; set; }
        int SpastischeParese { get; set; }
        int Spreizklaue { get; set; }
        int Sprunggelenk { get; set; }
        int Umdreherposition { get; set; }
        int VerstellteVorderbeine { get; set; }
        int WeicheFessel { get; set; }

        /// <summary>
        /// This is the only non-integer property in the view, and the presenter can both query it
        /// and toggle it.
        /// </summary>
        bool EditGesamtAktivated { get; set; }

        void FundamentControlsInitialisieren();
        void FundamentFocusAufDasErsteEingabefeld();
        void FundamentFocusResetAufHauptmerkmal();
        void HinterbeinwinkelUngueltigSetzen();
        void KlauenwinkelUngueltigSetzen();
        void SprunggelenkUngueltigSetzen();
        void HintBeinstellungUngueltigSetzen();
        void BewegungUngueltigSetzen();
        void FundamentUngueltigSetzen();
    }
}
