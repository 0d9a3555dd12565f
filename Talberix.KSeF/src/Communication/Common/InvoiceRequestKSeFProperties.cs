/*
 * Holds the two property schemas of the KSeF invoice request: invoice details and the KSeF
 * reference number.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class InvoiceRequestKSeFProperties
    {
        [JsonProperty("invoiceDetails")]
        public AllOf InvoiceDetails { get; set; }

        [JsonProperty("ksefReferenceNumber")]
        public ReferenceNumber KsefReferenceNumber { get; set; }
    }
}
