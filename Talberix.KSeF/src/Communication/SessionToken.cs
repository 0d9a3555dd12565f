/*
 * Holds a session token string together with its Context object.
 */
namespace Talberix.KSeF.Communication
{
	public class SessionToken
	{
		public string token { get; set; }

		public Context context { get; set; }
	}
}
