/*
 * Async query status: element reference, counts of elements and parts, the part list, and a
 * processing code with its text; plain data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.V1
{

	public class QueryInvoiceAsyncStatusResponse : ApiResponse
	{
		public string elementReferenceNumber { get; set; }

		public int numberOfElements { get; set; }

		public int numberOfParts { get; set; }

		public List<InvoiceDivisionPlainPartType> partList { get; set; }

		public int processingCode { get; set; }

		public string processingDescription { get; set; }
	}
}
