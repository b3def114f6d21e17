/*
 * One trait value with a long and a short label, tied to its Tierbewertung through a string id.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface IBewertungseigenschaft
    {
        String TierbewertungId { get; set; }
        string Bezeichnung { get; set; }
        string Kurzbezeichnung { get; set; }
        int Wert { get; set; }
    }
}
