/*
 * Holds the result of unpacking an invoice archive: the invoice containers, in a list created
 * empty on first read so callers can add to it directly, and the archive's metadata response,
 * which stays null when no metadata was read.
 */
using System.Collections.Generic;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Invoice;

namespace Talberix.KSeF.Zip
{
    public class InvoicesZipContent
    {
        private List<KsefInvoiceContainer> _invoices;

        public List<KsefInvoiceContainer> Invoices
        {
            get
            {
                if (_invoices == null)
                {
                    _invoices = new List<KsefInvoiceContainer>();   
                }
                return _invoices;
            }
            set
            {
                _invoices = value;
            }
        }
        public QueryInvoicesMetadataResponse MetadataResponse { get; set; }
    }
}
