using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora kontekstu uwierzytelnienia
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AuthenticationContextIdentifierType
    {
        /// <summary>
        /// Serialized by member name, so renaming a member changes the JSON value.
        /// </summary>
        Nip,
        InternalId,
        NipVatUe,
        PeppolId
    }
}
