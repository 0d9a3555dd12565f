/*
 * Range query criteria: type fixed to range, plus invoicing date bounds kept as yyyy-MM-dd
 * strings.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class QueryCriteriaInvoiceRangeType : QueryCriteriaInvoiceType
	{
		public QueryCriteriaInvoiceRangeType() : base()
		{
			type = QueryCriteriaType.range;
		}

		/// <summary>
		/// yyyy-MM-dd
		/// </summary>
		public string invoicingDateFrom { get; set; }

		/// <summary>
		/// yyyy-MM-dd
		/// </summary>
		public string invoicingDateTo { get; set; }
	}
}
