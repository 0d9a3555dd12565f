/*
 * Lists the identifier kinds for a permission context, serialized to JSON by member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora kontekstu uprawnień
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PersonalPermissionsContextIdentifierType
    {
        /// <summary>
        /// Renaming a member changes the JSON string it produces.
        /// </summary>
        Nip,
        InternalId
    }
}
