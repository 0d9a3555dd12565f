namespace Talberix.KSeF
{
    /// <summary>
    /// Wybór rodzaju nowego środka transportu (pojazd lądowy, jednostka pływająca, statek powietrzny)
    /// </summary>
    public enum TWyborNowySrodekTransportuSzczegoly
    {
        P_22B,
        P_22C,
        P_22D,
    }
}
