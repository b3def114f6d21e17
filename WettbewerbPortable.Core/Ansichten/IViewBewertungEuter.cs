/*
 * Declares the contract a view implements to show and edit the Euter scores. The presenter reads
 * and writes seventeen integer properties, sets up the controls, moves the input focus and marks
 * input as invalid. Only eight of the seventeen properties have their own UngueltigSetzen method.
 */
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewBewertungEuter : IViewStandard
    {
        int DuenneStriche { get; set; }
        int EuterGesamt { get; set; }
        int EuterGestuft { get; set; }
        int Eutertextur { get; set; }
        int Eutertiefe { get; set; }
        int HintereStricheNichtSenkrecht { get; set; }
        int HintereStricheZuWeitHinten { get; set; }
        int HintEuterhoehe { get; set; }
        int KurzeStricheHinten { get; set; }
        int Strichfistel { get; set; }
        int Strichlaenge { get; set; }
        int StriPlatzHinten { get; set; }
        int StriPlatzVorne { get; set; }
        int VordereStricheNichtSenkrecht { get; set; }
        int Vordereuterlastig { get; set; }
        int VorEutAufhaeng { get; set; }
        int Zentralband { get; set; }

        void EuterControlsInitialisieren();
        void EuterFocusAufDasErsteEingabefeld();
        void EuterFocusResetAufHauptmerkmal();
        void HintEuterhoeheUngueltigSetzen();
        void ZentralbandUngueltigSetzen();
        void StriPlatzVorneUngueltigSetzen();
        void StriPlatzHintenUngueltigSetzen();
        void StrichlaengeUngueltigSetzen();
        void VorEutAufhaengUngueltigSetzen();
        void EutertiefeUngueltigSetzen();
        void EutertexturUngueltigSetzen();
        /// <summary>
        /// Marks the whole category as invalid, unlike the eight per-field methods above it.
        /// </summary>
        void EuterUngueltigSetzen();
    }
}
