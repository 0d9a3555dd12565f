/*
 * Holds the JSON Schema for the v3 status response object: type keyword, property schemas and
 * required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class V3StatusResponse
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public V3StatusResponseProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] V3StatusResponseRequired { get; set; }
    }
}
