/*
 * Holds the property schemas of an exception object, plus two helper schemas: ExceptionDetailList
 * for an array of details, and Timestamp, whose type keyword is an enum rather than a string.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExceptionTypeProperties
    {
        [JsonProperty("exceptionDetailList")]
        public ExceptionDetailList ExceptionDetailList { get; set; }

        [JsonProperty("referenceNumber")]
        public ReferenceNumber ReferenceNumber { get; set; }

        [JsonProperty("serviceCode")]
        public ExceptionDescription ServiceCode { get; set; }

        [JsonProperty("serviceCtx")]
        public ExceptionDescription ServiceCtx { get; set; }

        [JsonProperty("serviceName")]
        public ExceptionDescription ServiceName { get; set; }

        [JsonProperty("timestamp")]
        public Timestamp Timestamp { get; set; }
    }
    /// <summary>
    /// Array schema: Items gives the element schema, and the item bounds are plain longs, so absent
    /// keys read as 0.
    /// </summary>
    public class ExceptionDetailList
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("items")]
        public AllOf Items { get; set; }

        [JsonProperty("maxItems")]
        public long MaxItems { get; set; }

        [JsonProperty("minItems")]
        public long MinItems { get; set; }
    }
    public class Timestamp
    {
        /// <summary>
        /// Under Converter.Settings this goes through TypeEnumConverter, which maps only "string";
        /// any other value throws while reading.
        /// </summary>
        [JsonProperty("type")]
        public TypeEnum Type { get; set; }

        [JsonProperty("format")]
        public string Format { get; set; }
    }
}
