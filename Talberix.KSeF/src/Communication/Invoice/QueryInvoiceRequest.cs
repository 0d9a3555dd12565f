/*
 * Request body wrapping a single polymorphic query criteria object.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class QueryInvoiceRequest
	{
		public QueryCriteriaInvoiceType queryCriteria { get; set; }
	}
}
