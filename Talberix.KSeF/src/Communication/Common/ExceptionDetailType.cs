/*
 * Holds the JSON Schema for an exception detail object: its type keyword, its property schemas and
 * its list of required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExceptionDetailType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public ExceptionDetailTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] ExceptionDetailTypeRequired { get; set; }
    }
}
