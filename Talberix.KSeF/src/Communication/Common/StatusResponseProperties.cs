/*
 * Holds the property schemas of a status response, reusing Code for the processing code and
 * Timestamp for both the timestamp and upo.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class StatusResponseProperties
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
        /// Typed as Timestamp, so its type keyword is also limited to "string" under
        /// Converter.Settings.
        /// </summary>
        [JsonProperty("upo")]
        public Timestamp Upo { get; set; }
    }
}
