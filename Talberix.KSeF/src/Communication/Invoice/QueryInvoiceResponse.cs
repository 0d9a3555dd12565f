/*
 * Empty class with no members; it carries no data.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class QueryInvoiceResponse
	{
	}
}
