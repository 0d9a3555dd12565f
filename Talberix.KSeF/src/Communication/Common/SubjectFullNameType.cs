/*
 * Holds the JSON Schema for a subject full name: its type keyword, an allOf list of combined
 * schemas and required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class SubjectFullNameType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("allOf")]
        public SubjectFullNameTypeAllOf[] AllOf { get; set; }

        [JsonProperty("required")]
        public string[] SubjectFullNameTypeRequired { get; set; }
    }
}
