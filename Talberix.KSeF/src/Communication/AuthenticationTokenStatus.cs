using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Status tokena KSeF
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AuthenticationTokenStatus
    {
        /// <summary>
        /// Names are the JSON values, and a status string not listed here makes deserialization
        /// throw.
        /// </summary>
        Pending,
        Active,
        Revoking,
        Revoked,
        Failed
    }
}
