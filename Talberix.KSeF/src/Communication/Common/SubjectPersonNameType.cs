/*
 * Holds the JSON Schema for a subject person name: its type keyword, an allOf list of combined
 * schemas and required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class SubjectPersonNameType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("allOf")]
        public SubjectPersonNameTypeAllOf[] AllOf { get; set; }

        [JsonProperty("required")]
        public string[] SubjectPersonNameTypeRequired { get; set; }
    }
    /// <summary>
    /// One allOf entry: either a "$ref" reference or an inline object with firstName and surname;
    /// nulls are omitted when written, so each kind keeps only its own keys.
    /// </summary>
    public class SubjectPersonNameTypeAllOf
    {
        [JsonProperty("$ref", NullValueHandling = NullValueHandling.Ignore)]
        public string Ref { get; set; }

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
        public StickyProperties Properties { get; set; }
    }
    public class StickyProperties
    {
        [JsonProperty("firstName")]
        public ExceptionDescription FirstName { get; set; }

        [JsonProperty("surname")]
        public ExceptionDescription Surname { get; set; }
    }
}
