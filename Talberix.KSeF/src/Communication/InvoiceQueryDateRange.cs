using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// A date filter: which date to use, string bounds, and an optional flag for the
    /// permanent-storage limit.
    /// </summary>
    public class InvoiceQueryDateRange
    {
        public InvoiceQueryDateType DateType { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        /// <summary>
        /// Nullable, so it can stay unset.
        /// </summary>
        public bool? RestrictToPermanentStorageHwmDate { get; set; }
    }
}
