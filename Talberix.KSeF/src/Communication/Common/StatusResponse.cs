/*
 * Holds the JSON Schema for a status response object: type keyword, property schemas and required
 * property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class StatusResponse
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public StatusResponseProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] StatusResponseRequired { get; set; }
    }
}
