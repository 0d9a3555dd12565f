using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Describes an invoice package: invoice count, size, its parts, whether it was truncated, and
    /// the last date values, kept as strings.
    /// </summary>
    public class InvoicePackage
    {
        public long InvoiceCount { get; set; }
        public long Size { get; set; }
        public List<InvoicePackagePart> Parts { get; set; }
        public bool IsTruncated { get; set; }
        public string LastIssueDate { get; set; }
        public string LastInvoicingDate { get; set; }
        public string LastPermanentStorageDate { get; set; }
        public string PermanentStorageHwmDate { get; set; }
    }
}
