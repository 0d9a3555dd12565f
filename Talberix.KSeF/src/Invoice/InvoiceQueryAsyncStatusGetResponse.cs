using System.Collections.Generic;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Invoice;

namespace Talberix.KSeF.Invoice
{
    public class InvoiceQueryAsyncStatusGetResponse
    {
        public StatusInfo Status { get; set; }

        //Lista pobranych faktur w paczce
        public List<KsefInvoiceContainer> Invoices { get; set; }

        /// <summary>
        /// Gives null rather than an empty array when there are no invoices, so callers have to
        /// check for null.
        /// </summary>
        public KsefInvoiceContainer[] InvoicesArray
        {
            get
            {
                if (Invoices != null && Invoices.Count > 0)
                    return Invoices.ToArray();

                return null;
            }
        }

        // Response with information on metadata (not use if Invoices has data)
        public QueryInvoicesMetadataResponse MetadataResponse { get; set; }


        //Informacje o paczce, zwracane przez KSeF
        public InvoicePackage PackageInfo { get; set; }

        /// <summary>
        /// The first call keeps the caller's list instance itself, and later calls append to it. A
        /// null argument on a later call throws from AddRange.
        /// </summary>
        public void AddInvoices(List<KsefInvoiceContainer> zipInvoices)
        {
            if (Invoices == null)
                Invoices = zipInvoices;
            else
                Invoices.AddRange(zipInvoices);
        }
    }
}
