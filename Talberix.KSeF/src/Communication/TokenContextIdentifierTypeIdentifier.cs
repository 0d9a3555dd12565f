using Talberix.KSeF.Communication.Credentials;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identyfikator kontekstu tokena (type + value) — używany w QueryTokensResponseItem.
    /// </summary>
    public class TokenContextIdentifierTypeIdentifier
    {
        /// <summary>
        /// Typ kontekstu tokena.
        /// </summary>
        public TokenContextIdentifierType type { get; set; }

        /// <summary>
        /// Wartość identyfikatora kontekstu (np. NIP).
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// Gives the type followed by a space and the value, so a null value leaves just the type
        /// and a trailing space.
        /// </summary>
        public override string ToString()
        {
            return $"{type} {value}";
        }
    }
}
