namespace Talberix.KSeF.Communication.Enums
{
    /// <summary>
    /// Cel odczytu statusu sesji, od którego zależy znaczenie kodu
    /// </summary>
    public enum SessionStatusPurpose
    {
        ActiveOperations,
        SessionSummary
    }
}
