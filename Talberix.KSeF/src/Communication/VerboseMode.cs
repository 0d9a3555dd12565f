namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Poziom szczegółowości komunikatów; przepuszczane są kategorie OutputCategory o wartości nie większej
    /// </summary>
    public enum VerboseMode
    {
        VeryVerbose = OutputCategory.DetailsOfDetails,
        All = int.MaxValue
    }
}
