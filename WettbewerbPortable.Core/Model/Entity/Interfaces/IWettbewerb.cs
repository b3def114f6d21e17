/*
 * A Wettbewerb with an int Id, its region and two WettbewerbTiere groups, each given both as a
 * foreign id and as an object. It also stores Altersgrenze, Rasse as an int, the
 * Vergleichswettbewerber password string and the Angefangen and Abgeschlossen flags.
 */
using System;
using SQLite;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface IWettbewerb
    {
        int Id { get; set; }
        int RegionNummer { get; set; }
        Region Region { get; set; }
        String Name { get; set; }
        String Ort { get; set; }
        DateTime Datum { get; set; }
        int Rasse { get; set; }
        String VergleichswettbewerberPsw { get; set; }
        bool AltersGruppeOhne { get; set; }
        int AnzahlTiere { get; set; }
        int WettbewerbTiereJungId { get; set; }
        WettbewerbTiere WettbewerbTiereJung { get; set; }
        int WettbewerbTiereAltId { get; set; }
        WettbewerbTiere WettbewerbTiereAlt { get; set; }
        int Altersgrenze { get; set; }
        bool Notenvorschlag { get; set; }
        bool Abgeschlossen { get; set; }
        bool Angefangen { get; set; }
        bool Manschaftsbewertung { get; set; }
    }
}
