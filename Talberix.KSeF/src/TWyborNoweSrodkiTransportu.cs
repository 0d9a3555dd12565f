namespace Talberix.KSeF
{
    /// <summary>
    /// Wybór pola dostawy nowych środków transportu (nazwa pola ustawianego na "1")
    /// </summary>
    public enum TWyborNoweSrodkiTransportu
    {
        P_22,
        P_22N,
    }
}
