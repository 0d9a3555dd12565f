/*
 * Plain data: invoice number, KSeF reference and acquisition timestamp, all as strings.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class InvoiceStatus
	{
		public string invoiceNumber { get; set; }

		public string ksefReferenceNumber { get; set; }

		public string acquisitionTimestamp { get; set; }
	}
}
