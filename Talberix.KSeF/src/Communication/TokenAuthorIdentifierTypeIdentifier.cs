using Talberix.KSeF.Communication.Credentials;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identyfikator autora tokena (type + value) — używany w QueryTokensResponseItem.
    /// </summary>
    public class TokenAuthorIdentifierTypeIdentifier
    {
        /// <summary>
        /// Typ identyfikatora autora.
        /// </summary>
        public TokenAuthorIdentifierType type { get; set; }

        /// <summary>
        /// Wartość identyfikatora autora.
        /// </summary>
        public string value { get; set; }
    }
}
