/*
 * A page of session invoices with a continuation token for the next page.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    public class SessionInvoicesResponse
    {
        public string ContinuationToken { get; set; }
        public List<SessionInvoiceStatusResponse> Invoices { get; set; }

        /// <summary>
        /// 0 when the list is null.
        /// </summary>
        public int InvoicesCount()
        {
            if (this.Invoices == null) { return 0; }
            return this.Invoices.Count;
        }
        public SessionInvoiceStatusResponse InvoiceByIndex(int index)
        {
            // Checks both bounds, e.g. with 2 invoices index 2 or -1 gives null.
            if (this.Invoices != null && index >= 0 && index < this.Invoices.Count) { return this.Invoices[index]; }
            return null;
        }
    }
}
