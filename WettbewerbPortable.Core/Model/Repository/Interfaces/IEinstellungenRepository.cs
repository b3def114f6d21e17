/*
 * Stores Einstellung records: GebeEinstellung returns one, GebeAlleElemente returns all, and
 * writes report success as a bool.
 */
using System.Collections.Generic;
using WettbewerbPortable.Core.Model.Entity;

namespace WettbewerbPortable.Core.Model.Repository.Interfaces
{
    public interface IEinstellungenRepository
    {
        Einstellung GebeEinstellung();
        IList<Einstellung> GebeAlleElemente();
        bool Erstellen(Einstellung einstellung);
        bool Aktualisieren(Einstellung einstellung);
    }
}
