/*
 * Each member carries a name, a one-letter code and a number. None has the underlying value 3 but
 * carries the number -1.
 */
namespace WettbewerbPortable.Core.Model.Entity
{
    public enum TeilnehmerArt
    {
        [TeilnehmerArtAttribute("Wettbewerber", "W", 0)]
        Wettbewerber,
        [TeilnehmerArtAttribute("Vergleichsbewerter", "V", 1)]
        Vergleichsbewerter,
        [TeilnehmerArtAttribute("Demo", "D", 2)]
        Demo,
        [TeilnehmerArtAttribute("None", "N", -1)]
        None
    }
}
