using System;


namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// ReferenceNumber identifies the submitted invoice.
    /// </summary>
    public class SendInvoiceResponse : ApiResponse
    {
        public String ReferenceNumber { get; set; }
    }
}
