/*
 * Holds the JSON Schema for an exception object: its type keyword, property schemas and required
 * property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExceptionType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public ExceptionTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ExceptionTypeRequired { get; set; }
    }
}
