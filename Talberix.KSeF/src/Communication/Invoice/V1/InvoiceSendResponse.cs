/*
 * Invoice replies. InvoiceSendResponse carries a processing code, its description and an element
 * reference number. InvoiceStatusResponse adds the invoice status to those fields.
 * QueryInvoiceSyncResponse returns one page of invoice headers along with its element count, page
 * offset and page size.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Invoice.V1
{
    public class InvoiceSendResponse : ApiResponse
    {
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
        public string elementReferenceNumber { get; set; }
    }

    public class InvoiceStatusResponse : InvoiceSendResponse
    {
        public InvoiceStatus invoiceStatus { get; set; }
    }

    public class QueryInvoiceSyncResponse : ApiResponse
    {
        public List<InvoiceHeaderType> invoiceHeaderList { get; set; }
        public int numberOfElements { get; set; }
        public int pageOffset { get; set; }
        public int pageSize { get; set; }
    }
}
