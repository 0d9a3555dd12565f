/*
 * Plain property bag of strings describing one invoice's processing status within a session;
 * nothing is parsed or validated.
 */
namespace Talberix.KSeF.Communication
{
	public class SessionInvoiceStatusType
    {
		public string acquisitionTimestamp { get; set; }
		public string elementReferenceNumber { get; set; }
		public string invoiceNumber { get; set; }
		public string ksefReferenceNumber { get; set; }
		public string processingCode { get; set; }
		public string processingDescription { get; set; }
	}
}
