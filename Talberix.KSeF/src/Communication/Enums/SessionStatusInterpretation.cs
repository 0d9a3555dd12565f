namespace Talberix.KSeF.Communication.Enums
{
    /// <summary>
    /// Zgrubny stan sesji wyliczony z kodu statusu (OnlineSession.StatusInterpreted)
    /// </summary>
    public enum SessionStatusInterpretation
    {
        Unknown,
        Start,
        Active,
        Success,
        Closed,
        Error
    }
}
