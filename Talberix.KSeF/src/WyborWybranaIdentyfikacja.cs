namespace Talberix.KSeF
{
    /// <summary>
    /// Wybór sposobu identyfikacji nabywcy
    /// </summary>
    public enum WyborWybranaIdentyfikacja
    {
        NIP,
        KodUE,
        NrVatUE,
        KodKraju,
        NrID,
        BrakID,
    }
}
