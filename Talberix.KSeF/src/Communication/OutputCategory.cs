namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Kategoria komunikatu, od najważniejszej do najbardziej szczegółowej (porównywana liczbowo z VerboseMode)
    /// </summary>
    public enum OutputCategory
    {
        Header,
        Error,
        InternalError,
        DebugError,
        Warning,
        DebugWarning,
        MileStone,
        Highlight,
        Info,
        Information = Info,
        Details,
        InternalDetails,
        Internal,
        DetailsOfDetails
    }
}
