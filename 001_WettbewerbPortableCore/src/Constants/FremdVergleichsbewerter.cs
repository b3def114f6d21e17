namespace WettbewerbPortable.Core.Constants
{
    /// <summary>
    /// Kennzeichen eines Vergleichsbewerters, der auf einem anderen Geraet angemeldet ist
    /// (Teilnehmer.FremdVergleichsbewerter).
    /// </summary>
    public enum FremdVergleichsbewerter
    {
        NEIN = 0,
        JA = 1
    }
}
