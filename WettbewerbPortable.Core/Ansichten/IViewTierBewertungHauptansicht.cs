/*
 * Declares the main assessment view. It raises parameterless events to request actions, plus one
 * event that carries the chosen Tierbewertung. It exposes the participant name, the status text
 * and the device serial number. The presenter switches it between the Wettbewerber,
 * Vergleichsbewerter and demo layouts and fills it with a list of Tierbewertung objects.
 */
using System;
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewTierBewertungHauptansicht : IViewStandard
    {
        event Action FragmentInitialisiert;
        event Action<Tierbewertung> BewertungFuerTierAngefordert;
        event Action VergleichbewerterSendetBewertungenAngefordert;
        event Action VergleichbewerterFreigabeAngefordert;
        event Action VergleichsbewerterUnterbrichtBewertungAngefordert;
        event Action WettbewerberBewertungBeendenAngefordert;
        event Action WettbewerberBewertungUnterbrechenAngefordert;
        event Action HauptTeilnehmerAnsichtAngefordert;

        string TeilnehmerName { get; set; }
        string BewertungsStatus { get; set; }
        /// <summary>
        /// This property is read-only, so the presenter can query the serial number but never set
        /// it.
        /// </summary>
        string SerienNummerDesGeraetes { get; }

        void WettbewerberAnsichtAktivieren(bool versendenErlauben);
        void VergleichsbewerterAnsichtAktivieren(bool versendenErlauben, bool freigebenErlauben);

        void DemoBewertungAnsichtAktivieren();
        void TiereAnzeigen(List<Tierbewertung> tierListe);
    }
}
