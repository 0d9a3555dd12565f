using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Status certyfikatu KSeF
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CertificateListItemStatus
    {
        /// <summary>
        /// Serialized by name, and a status string not listed here makes deserialization throw.
        /// </summary>
        Active,
        Blocked,
        Revoked,
        Expired
    }
}
