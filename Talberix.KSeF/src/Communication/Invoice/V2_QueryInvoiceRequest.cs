/*
 * Empty class with no members.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class V2_QueryInvoiceRequest
	{
	}
}
