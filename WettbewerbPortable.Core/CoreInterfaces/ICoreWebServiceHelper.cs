/*
 * Contract for synchronous calls to a web service covering regions, Wettbewerb records,
 * participants, device registration and Vergleichsbewerter results. The create, update, delete and
 * WettbewerbFreigeben calls return an int. GeraetRegistrieren, AnmeldungFuerRegionAusfuehren and
 * WettbewerbFreigabeAufheben return a bool.
 */
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.CoreInterfaces
{
    public interface ICoreWebServiceHelper
    {
        List<Region> AlleVerfuegbareRegionenHolen();
        List<Wettbewerb> AlleWettbewerbeFuerRegionHolen(int regionNummer);
        Region RegionHolen(int regionNummer);

        int TeilnehmerErstellen(Teilnehmer teilnehmer, Wettbewerb wettbewerb);
        int TeilnehmerAktualisieren(Teilnehmer teilnehmer, Wettbewerb wettbewerb);
        int TeilnehmerLoeschen(Teilnehmer teilnehmer, Wettbewerb wettbewerb);
        int WettbewerbFreigeben(Wettbewerb wettbewerb);
        bool GeraetRegistrieren(Anmeldung anmeldung);

        List<Tierbewertung> VergleichsbewerterErgebnisseAnfodern(Wettbewerb wettbewerb);
        Teilnehmer VergleichsbewerterAnfordern(Wettbewerb wettbewerb);

        /// <summary>
        /// Takes the login string before the region number, which is the reverse of
        /// IRegionRepository.AnmeldungFuerRegionAusfuehren.
        /// </summary>
        bool AnmeldungFuerRegionAusfuehren(string anmeldung, int regionNummer);
        int RegionAktualisieren(Region region);
        int WettbewerbErstellen(Wettbewerb wettbewerb);
        int WettbewerbAktualisieren(Wettbewerb wettbewerb);
        int WettbewerbLoeschen(Wettbewerb wettbewerb);
        bool WettbewerbFreigabeAufheben(Wettbewerb wettbewerb);
        List<Wettbewerb> AlleVerfuegbareWettbewerbeFuerRegionHolen(int regionNummer);
    }
}
