using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora (nazwy jak w API v1)
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum IdentifierType
    {
        nip,
        pesel,
        onip,
        fingerprint
    }
}
