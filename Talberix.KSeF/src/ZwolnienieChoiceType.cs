namespace Talberix.KSeF
{
    /// <summary>
    /// Wybór pola zwolnienia z podatku (nazwa pola ustawianego na "1")
    /// </summary>
    public enum ZwolnienieChoiceType
    {
        P_19,
        P_19A,
        P_19B,
        P_19C,
        P_19N,
    }
}
