using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora podmiotu docelowego uprawnień
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PersonalPermissionsTargetIdentifierType
    {
        Nip,
        AllPartners,
        InternalId
    }
}
