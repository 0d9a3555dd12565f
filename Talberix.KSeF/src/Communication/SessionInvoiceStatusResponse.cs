/*
 * Status of one invoice within a session: numbers, hash, file name, dates, UPO download URL, mode
 * and a StatusInfo. The helpers read the status null-safely, so they return defaults instead of
 * throwing when it is absent.
 */
namespace Talberix.KSeF.Communication
{
    public class SessionInvoiceStatusResponse
    {
        public int OrdinalNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string KsefNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string InvoiceHash { get; set; }
        public string InvoiceFileName { get; set; }
        public string AcquisitionDate { get; set; }
        public string InvoicingDate { get; set; }
        public string PermanentStorageDate { get; set; }
        public string UpoDownloadUrl { get; set; }
        public InvoicingMode? InvoicingMode { get; set; }
        public StatusInfo Status { get; set; }
        /// <summary>
        /// True only for code exactly 200, not for other 2xx codes.
        /// </summary>
        public bool StatusOk() { return this.Status?.code == 200; }
        /// <summary>
        /// 0 when there is no status.
        /// </summary>
        public int StatusCode() { return this.Status?.code ?? 0; }
        public string StatusDescription() { return this.Status?.description ?? string.Empty; }
        public string StatusDetails()
        {
            // Joins details with newlines, e.g. ["a","b"] gives "a\nb"; with no details the result
            // is empty.
            if (this.Status?.details != null)
            {
                string result = string.Empty;
                foreach (string det in this.Status.details)
                {
                    // A separator goes in only once result is non-empty, so leading empty details
                    // add no blank line.
                    if (result != string.Empty) { result += "\n"; }
                    result += det;
                }
                return result;
            }
            return string.Empty;
        }
    }

}
