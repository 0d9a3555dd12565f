namespace Talberix.KSeF
{
    /// <summary>
    /// Wybór pola procedury marży (nazwa pola ustawianego na "1")
    /// </summary>
    public enum TWyborProceduraMarzy
    {
        P_PMarzy,
        P_PMarzyN,
        P_PMarzy_2,
        P_PMarzy_3_1,
        P_PMarzy_3_2,
        P_PMarzy_3_3,
    }
}
