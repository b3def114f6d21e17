/*
 * Four modes, Neu, Aktualisieren, Loeschen and Ansehen, with Neu as the default value 0.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum BearbeitungsModus
    {
        Neu,
        Aktualisieren,
        Loeschen,
        Ansehen
    }
}
