/*
 * Holds the property schemas of the v3 status response; it shares the processing and timestamp
 * fields with StatusResponseProperties.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class V3StatusResponseProperties
    {
        [JsonProperty("processingCode")]
        public Code ProcessingCode { get; set; }

        [JsonProperty("processingDescription")]
        public ExceptionDescription ProcessingDescription { get; set; }

        [JsonProperty("referenceNumber")]
        public ReferenceNumber ReferenceNumber { get; set; }

        [JsonProperty("timestamp")]
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// In place of the single upo schema of StatusResponseProperties, this shape carries a UPO
        /// reference number and a URL.
        /// </summary>
        [JsonProperty("upoReferenceNumber")]
        public ReferenceNumber UpoReferenceNumber { get; set; }

        [JsonProperty("upoUrl")]
        public ExceptionDescription UpoUrl { get; set; }
    }
}
