/*
 * Holds the JSON Schema for an invoice query details object: type keyword, property schemas and
 * required property names.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class InvoiceQueryDetailsType
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("properties")]
        public InvoiceQueryDetailsTypeProperties Properties { get; set; }

        [JsonProperty("required")]
        public string[] InvoiceQueryDetailsTypeRequired { get; set; }
    }
}
