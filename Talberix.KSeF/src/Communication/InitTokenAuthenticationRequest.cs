namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Inicjalizacja uwierzytelniania tokenem KSeF.
    /// </summary>
    public class InitTokenAuthenticationRequest
    {
        /// <summary>
        /// Wartość otrzymana przy pobieraniu wyzwania.
        /// </summary>
        public string challenge { get; set; }

        /// <summary>
        /// Kontekst logowania (np. NIP).
        /// </summary>
        public AuthenticationContextIdentifier contextIdentifier { get; set; }

        /// <summary>
        /// Zaszyfrowany token KSeF.
        /// </summary>
        public string encryptedToken { get; set; }

        /// <summary>
        /// Polityka autoryzacji (opcjonalna).
        /// </summary>
        public AuthorizationPolicy authorizationPolicy { get; set; }
    }
}
