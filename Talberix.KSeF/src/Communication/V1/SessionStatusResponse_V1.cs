/*
 * Carries a session's status as plain data: string timestamps, a list of per-invoice statuses with
 * paging counters, and a numeric processing code with its text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace Talberix.KSeF.Communication.V1
{
	public class SessionStatusResponse_V1 : ApiResponse
	{
		public string creationTimestamp { get; set; }

		public string entityType { get; set; }

		public List<SessionInvoiceStatusType> invoiceStatusList { get; set; }

		public string lastUpdateTimestamp { get; set; }


		public int numberOfElements { get; set; }

		public int pageOffset { get; set; }

		public int pageSize { get; set; }

		public int processingCode { get; set; }

		public string processingDescription { get; set; }
	}
}
