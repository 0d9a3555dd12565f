/*
 * Holds one allOf entry of the full-name schema, which is either a "$ref" reference or an inline
 * object whose properties carry fullName.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class SubjectFullNameTypeAllOf
    {
        /// <summary>
        /// Every member ignores nulls, so a reference entry is written back with only its "$ref"
        /// key.
        /// </summary>
        [JsonProperty("$ref", NullValueHandling = NullValueHandling.Ignore)]
        public string Ref { get; set; }

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
        public TentacledProperties Properties { get; set; }
    }
    public class TentacledProperties
    {
        [JsonProperty("fullName")]
        public ExceptionDescription FullName { get; set; }
    }
}
