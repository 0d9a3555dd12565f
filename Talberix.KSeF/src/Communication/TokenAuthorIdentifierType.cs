using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora autora tokena
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TokenAuthorIdentifierType
    {
        Nip,
        Pesel,
        Fingerprint
    }
}
