/*
 * Holds the JSON Schema for the KSeF invoice request object: type keyword, property schemas and
 * required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class InvoiceRequestKSeF
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public InvoiceRequestKSeFProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] InvoiceRequestKSeFRequired { get; set; }
    }
}
