/*
 * V1 session start response carrying the session token.
 */
namespace Talberix.KSeF.Communication.V1
{
	public class InitSessionResponse : ApiResponse
	{
		public InitSessionResponse()
		{
		}

		public SessionToken sessionToken { get; set; }


	}

}
