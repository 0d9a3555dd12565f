namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Odpowiedź na żądanie szczegółów sesji uwierzytelniania.
    /// </summary>
    public class AuthenticationOperationStatusResponse
    {
        /// <summary>
        /// Data i czas rozpoczęcia sesji uwierzytelniania.
        /// </summary>
        public string startDate { get; set; }

        /// <summary>
        /// Metoda uwierzytelniania.
        /// </summary>
        public AuthenticationMethod authenticationMethod { get; set; }

        /// <summary>
        /// Status uwierzytelniania.
        /// </summary>
        public StatusInfo status { get; set; }

        /// <summary>
        /// Określa, czy token został już pobrany.
        /// </summary>
        public bool isTokenRedeemed { get; set; }

        /// <summary>
        /// Data i czas odświeżenia tokenu.
        /// </summary>
        public string lastTokenRefreshDate { get; set; }

        /// <summary>
        /// Data i czas zakończenia okresu ważności tokena odświeżania.
        /// </summary>
        public string refreshTokenValidUntil { get; set; }
    }
}
