using System.Collections.Generic;

using Talberix.KSeF.Communication.Credentials;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Pojedyncza pozycja z listy tokenów zwróconej przez KSeF API v2.
    /// </summary>
    public class QueryTokensResponseItem
    {
        /// <summary>
        /// Numer referencyjny tokena (identyfikator tokena w systemie KSeF).
        /// </summary>
        public string referenceNumber { get; set; }

        /// <summary>
        /// Identyfikator autora tokena (type/value).
        /// </summary>
        public TokenAuthorIdentifierTypeIdentifier authorIdentifier { get; set; }

        /// <summary>
        /// Kontekst logowania tokena (type/value).
        /// </summary>
        public TokenContextIdentifierTypeIdentifier contextIdentifier { get; set; }

        /// <summary>
        /// Opis nadany tokenowi przy tworzeniu.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Uprawnienia przyznane tokenowi (typ TokenPermissionType z Credentials).
        /// </summary>
        public List<TokenPermissionType> requestedPermissions { get; set; }

        /// <summary>
        /// Data i czas utworzenia tokena (ISO 8601).
        /// </summary>
        public string dateCreated { get; set; }

        /// <summary>
        /// Data i czas ostatniego użycia tokena (ISO 8601). Opcjonalne.
        /// </summary>
        public string lastUseDate { get; set; }

        /// <summary>
        /// Status tokena.
        /// </summary>
        public AuthenticationTokenStatus status { get; set; }

        /// <summary>
        /// Szczegółowe informacje o statusie tokena.
        /// </summary>
        public List<string> statusDetails { get; set; }
    }
}
