namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Odpowiedź zwracająca tokeny odświeżania i dostępu.
    /// </summary>
    public class AuthenticationTokensResponse
    {
        /// <summary>
        /// Token dostępu.
        /// </summary>
        public TokenInfo accessToken { get; set; }

        /// <summary>
        /// Token odświeżania.
        /// </summary>
        public TokenInfo refreshToken { get; set; }
    }
}
