/*
 * One session from a sessions list. Its dates stay unparsed strings, and the invoice counts are
 * nullable, so an absent count stays null rather than zero.
 */
namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Jedna sesja z listy sesji
    /// </summary>
    public class SessionsQueryResponseItem
    {
        public string ReferenceNumber { get; set; }
        public StatusInfo Status { get; set; }
        public string DateCreated { get; set; }
        public string DateUpdated { get; set; }
        public string ValidUntil { get; set; }
        public int? TotalInvoiceCount { get; set; }
        public int? SuccessfulInvoiceCount { get; set; }
        public int? FailedInvoiceCount { get; set; }
    }
}
