namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Wrapper that puts the body under the revokeToken name.
    /// </summary>
    public class RevokeTokenRequest
    {
        public RevokeTokenRequestType revokeToken { get; set; }
    }

    public class RevokeTokenRequestType
    {
        /// <summary>Opcjonalna informacja o tokenie wydającym,  Niewypełnienie elementu SourceCredentialsIdentifier spowoduje, 
        /// iż wystawcą procedowanego tokena jest aktualnie uwierzytelniony poświadczony.</summary>
        public CredentialsIdentifierRequestType sourceTokenIdentifier { get; set; }
        /// <summary>Numer tokena do unieważnienia</summary>
        public string tokenNumber { get; set; }
    }
}
