/*
 * Token revocation reply: ApiResponse members plus an element reference number, a numeric
 * processing code and its description.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class RevokeTokenResponse : ApiResponse
    {
        public string elementReferenceNumber { get; set; }
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
    }
}
