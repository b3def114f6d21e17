/*
 * Outcome of a Freigeben call, distinguishing BereitsFreigegeben from Fehler.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum WettbewerbFreigeben
    {
        Freigegeben,
        BereitsFreigegeben,
        Fehler
    }
}
