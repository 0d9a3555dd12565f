/*
 * Plain size and hash pair with no helpers; callers fill both fields.
 */
namespace Talberix.KSeF.Communication.Invoice
{
	public class File1MBHashType
	{
		public int fileSize { get; set; }
		public HashSHAType hashSHA { get; set; }
	}
}
