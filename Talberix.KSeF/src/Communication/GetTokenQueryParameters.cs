namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Parametry zapytania o listę tokenów (query params).
    /// </summary>
    public class GetTokenQueryParameters
    {
        /// <summary>
        /// Status tokena do wyszukania.
        /// </summary>
        public AuthenticationTokenStatus[] Statuses { get; set; }

        /// <summary>
        /// Opis nadany tokenowi przy tworzeniu.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Identyfikator autora tokena.
        /// </summary>
        public string AuthorIdentifier { get; set; }

        /// <summary>
        /// Typ identyfikatora autora tokena.
        /// </summary>
        public TokenAuthorIdentifierType? AuthorIdentifierType { get; set; }

        /// <summary>
        /// Maksymalna liczba zwracanych tokenów.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Token kontynuacji zwrócony z poprzedniego zapytania o listę tokenów
        /// (jeśli lista musi być pobrana w kilku żądaniach).
        /// </summary>
        public string ContinuationToken { get; set; }
    }
}
