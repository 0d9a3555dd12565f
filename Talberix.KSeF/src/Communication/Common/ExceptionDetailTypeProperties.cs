/*
 * Holds the property schemas of an exception detail, plus Code, a numeric schema with type, format
 * and bounds that both status response property classes also use for their processing code.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class ExceptionDetailTypeProperties
    {
        [JsonProperty("exceptionCode")]
        public Code ExceptionCode { get; set; }

        [JsonProperty("exceptionDescription")]
        public ExceptionDescription ExceptionDescription { get; set; }
    }
    public class Code
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("format")]
        public string Format { get; set; }

        [JsonProperty("minimum")]
        public long Minimum { get; set; }

        /// <summary>
        /// A null Maximum is left out of written JSON; Minimum, a plain long, reads as 0 when its
        /// key is absent.
        /// </summary>
        [JsonProperty("maximum", NullValueHandling = NullValueHandling.Ignore)]
        public long? Maximum { get; set; }
    }
}
