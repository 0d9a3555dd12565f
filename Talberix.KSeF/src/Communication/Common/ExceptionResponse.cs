/*
 * Holds the JSON Schema for an exception response object: type keyword, property schemas and
 * required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExceptionResponse
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public ExceptionResponseProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ExceptionResponseRequired { get; set; }
    }
}
