namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Kontekst uwierzytelnienia (np. NIP)
    /// </summary>
    public class AuthenticationContextIdentifier
    {
        public AuthenticationContextIdentifierType type { get; set; }
        public string value { get; set; }
    }
}
