/*
 * Pairs a HashSHA digest with a file size; plain data.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class InvoiceHash
	{
		public HashSHA hashSHA { get; set; }

		public int fileSize { get; set; }
	}
}
