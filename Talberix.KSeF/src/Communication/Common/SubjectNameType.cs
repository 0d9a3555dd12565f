/*
 * Holds the JSON Schema for a subject name: a discriminator picks the variant by a property value,
 * and the shared properties are a trade name and the type field.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class SubjectNameType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("discriminator")]
        public SubjectNameTypeDiscriminator Discriminator { get; set; }

        [JsonProperty("properties")]
        public SubjectNameTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] SubjectNameTypeRequired { get; set; }
    }
    /// <summary>
    /// PropertyName names the JSON property whose value selects the variant; Mapping gives the
    /// schema string for each value.
    /// </summary>
    public class SubjectNameTypeDiscriminator
    {
        [JsonProperty("mapping")]
        public FluffyMapping Mapping { get; set; }

        [JsonProperty("propertyName")]
        public string PropertyName { get; set; }
    }
    /// <summary>
    /// One string for each of the discriminator keys fn, none and pn; other mapping keys have no
    /// member and are skipped on read.
    /// </summary>
    public class FluffyMapping
    {
        [JsonProperty("fn")]
        public string Fn { get; set; }

        [JsonProperty("none")]
        public string None { get; set; }

        [JsonProperty("pn")]
        public string Pn { get; set; }
    }
    public class SubjectNameTypeProperties
    {
        [JsonProperty("tradeName")]
        public ExceptionDescription TradeName { get; set; }

        [JsonProperty("type")]
        public TypeClass Type { get; set; }
    }
}
