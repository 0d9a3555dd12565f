using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ certyfikatu KSeF
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum KsefCertificateType
    {
        /// <summary>
        /// Authentication is the zero value, so an unset type serializes as Authentication.
        /// </summary>
        Authentication,
        Offline
    }
}
