/*
 * One page of invoice metadata from a query, with paging flags, a storage date, a status, and
 * helpers for indexed or single-invoice access. Every helper treats a null invoice list as empty
 * and returns 0 or null instead of throwing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talberix.KSeF.Communication
{
    public class QueryInvoicesMetadataResponse : ApiResponse
    {
        public bool HasMore { get; set; }
        public bool IsTruncated { get; set; }
        public string PermanentStorageHwmDate { get; set; }
        public List<InvoiceMetadata> Invoices { get; set; }
        [JsonIgnore]
        public InvoiceMetadata[] InvoicesArr { get { return Invoices?.ToArray(); } }
        public int InvoicesCount()
        {
            return this.Invoices?.Count ?? 0;
        }
        public InvoiceMetadata GetInvoice(int index)
        {
            // Returns null past the end, e.g. with 3 invoices index 3 fails 3 < 4 and gives null.
            if (this.Invoices == null || this.Invoices.Count < index + 1) { return null; }
            return this.Invoices[index];

        }
        /// <summary>
        /// Delegates to the ToJson extension.
        /// </summary>
        public string AsJson()
        {
            return this.ToJson();
        }

        public StatusInfo status { get; set; }

        [JsonIgnore]
        public InvoiceMetadata OnlyInvoice
        {
            get
            {
                // Non-null only when the list holds exactly one invoice; zero or several give
                // null.
                return ((this.Invoices != null && this.Invoices.Count == 1) ? this.Invoices[0] : null);
            }
        }

    }
}
