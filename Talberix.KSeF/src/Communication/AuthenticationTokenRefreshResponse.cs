namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Odpowiedź na żądanie odświeżenia tokena.
    /// </summary>
    public class AuthenticationTokenRefreshResponse
    {
        /// <summary>
        /// Token dostępu.
        /// </summary>
        public TokenInfo accessToken { get; set; }
    }
}
