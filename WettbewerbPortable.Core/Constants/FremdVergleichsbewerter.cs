namespace WettbewerbPortable.Core.Constants
{
    /// <summary>
    /// Marks a reference judge registered on another device (Teilnehmer.FremdVergleichsbewerter).
    /// </summary>
    public enum FremdVergleichsbewerter
    {
        NEIN = 0,
        JA = 1
    }
}
