using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Powód unieważnienia certyfikatu KSeF
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CertificateRevocationReason
    {
        /// <summary>
        /// Unspecified is the zero value, so an unset reason is sent as Unspecified.
        /// </summary>
        Unspecified,
        Superseded,
        KeyCompromise
    }
}
