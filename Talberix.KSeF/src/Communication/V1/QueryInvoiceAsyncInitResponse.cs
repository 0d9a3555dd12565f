/*
 * Async query start response: element reference plus a numeric processing code and its text.
 */
namespace Talberix.KSeF.Communication.V1
{
	public class QueryInvoiceAsyncInitResponse : ApiResponse
	{
		public string elementReferenceNumber { get; set; }


		public int processingCode { get; set; }


		public string processingDescription { get; set; }
	}
}
