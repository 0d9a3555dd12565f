/*
 * Identifies a context by an identifier type and a value string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Talberix.KSeF.Communication
{
    public class ContextIdentifier
    {
        /// <summary>
        /// Writes the enum as its name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public IdentifierType type { get; set; }
        public string identifier { get; set; }
    }
}
