/*
 * Internal, because no access modifier is given; pairs an entered int with a double to add, per
 * DDI and category.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    interface IBewertungsVorschlag
    {
        String DDI { get; set; }
        int EingetrageneWert { get; set; }
        double WertZumAddieren { get; set; }
        Bewertungskategorie Bewertungskategorie { get; set; }
    }
}
