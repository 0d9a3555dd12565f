/*
 * Holds one JSON Schema object definition as read by Newtonsoft.Json: its "type" keyword, the
 * schemas under "properties", and the names listed under "required".
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class AnonymousSubjectToType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public AnonymousSubjectToTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] AnonymousSubjectToTypeRequired { get; set; }
    }
}
