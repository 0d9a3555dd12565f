/*
 * Token generation reply: ApiResponse members plus a reference number and the token string.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class GenerateTokenResponse : ApiResponse
    {
        public string referenceNumber { get; set; }
        public string token { get; set; }
    }
}
