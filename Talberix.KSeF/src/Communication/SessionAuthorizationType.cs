namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Sposób uwierzytelnienia sesji
    /// </summary>
    public enum SessionAuthorizationType
    {
        TOKEN,
        CERTIFICATE,
        KSEF_CERTIFICATE
    }
}
