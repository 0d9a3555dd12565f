/*
 * Status reply for credentials operations and the base of GrantCredentialsResponse: an element
 * reference number, a processing code and its description.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class StatusCredentialsResponse : ApiResponse
    {
        public string elementReferenceNumber { get; set; }
        public int processingCode { get; set; }
        public string processingDescription { get; set; }
    }
}
