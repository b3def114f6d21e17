/*
 * Describes one input field: its type, length and decimals, its category placement with a sort
 * order, a double range from MinWert to MaxWert, and a Werte string.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface IBewertungsfeld
    {
        int Id { get; set; }
        String DDI { get; set; }
        String Name { get; set; }
        String Type { get; set; }
        int Laenge { get; set; }
        int Decimal { get; set; }
        String KurzBez { get; set; }
        String Kategorie { get; set; }
        String UnterKategorie { get; set; }
        int KategorieOrder { get; set; }
        double MinWert { get; set; }
        double MaxWert { get; set; }
        String Werte { get; set; }
    }
}
