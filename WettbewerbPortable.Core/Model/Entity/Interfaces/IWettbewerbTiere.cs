/*
 * Internal; holds an AltergruppeJung flag and five bool flags, Tier1 to Tier5, linked to its
 * Wettbewerb by a string id.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    interface IWettbewerbTiere
    {
        int Id { get; set; }
        String WettbewerbId { get; set; }
        bool AltergruppeJung { get; set; }
        bool Tier1 { get; set; }
        bool Tier2 { get; set; }
        bool Tier3 { get; set; }
        bool Tier4 { get; set; }
        bool Tier5 { get; set; }
    }
}
