/*
 * V1 session end response: processing code and its description.
 */
namespace Talberix.KSeF.Communication.V1
{
	public class TerminateSessionResponse : ApiResponse
	{
		public int processingCode { get; set; }


		public string processingDescription { get; set; }
	}
}
