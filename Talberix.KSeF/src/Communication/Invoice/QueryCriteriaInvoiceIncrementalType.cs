/*
 * Incremental query criteria: type fixed to incremental, plus string bounds on the acquisition
 * timestamp. The hidden and subject filters come from the base.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class QueryCriteriaInvoiceIncrementalType : QueryCriteriaInvoiceType
	{
		public QueryCriteriaInvoiceIncrementalType() : base()
		{
			type = QueryCriteriaType.incremental;
		}
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public string acquisitionTimestampThresholdFrom { get; set; }
		/// <summary>
		/// Tak/Nie
		/// </summary>
		public string acquisitionTimestampThresholdTo { get; set; }
	}
}
