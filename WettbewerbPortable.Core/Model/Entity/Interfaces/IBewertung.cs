/*
 * Contract for one scored animal, with a Merkmal object and an Abweichung for each category, plus
 * Gesamtabweichung and Gesamtnote. It links to its participant and Wettbewerb through string ids,
 * although IWettbewerb.Id is an int.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface IBewertung
    {
        int AbweichungEuter { get; set; }
        int AbweichungFundament { get; set; }
        int AbweichungKoerper { get; set; }
        int AbweichungMilchtyp { get; set; }
        Eutermerkmal Eutermerkmal { get; set; }
        Fundamentmerkmal Fundamentmerkmal { get; set; }
        int Gesamtabweichung { get; set; }
        int Gesamtnote { get; set; }
        string Id { get; set; }
        Koerpermerkmal Koerpermerkmal { get; set; }
        Milchtypmerkmal Milchtypmerkmal { get; set; }
        int Regionnummer { get; set; }
        int TeilnehmerArt { get; set; }
        string TeilnehmerId { get; set; }
        int Tiernummer { get; set; }
        String WettbewerbId { get; set; }
    }
}
