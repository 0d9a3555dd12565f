/*
 * Holds the property schemas of invoice query details; the JSON keys, including the spelling
 * "invoiceOryginalNumber", must match the document exactly to be read.
 */
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication.Common
{
    public class InvoiceQueryDetailsTypeProperties
    {
        [JsonProperty("dueValue")]
        public ReferenceNumber DueValue { get; set; }

        [JsonProperty("invoiceOryginalNumber")]
        public ExceptionDescription InvoiceOryginalNumber { get; set; }

        [JsonProperty("subjectTo")]
        public AllOf SubjectTo { get; set; }
    }
}
