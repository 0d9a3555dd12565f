/*
 * Holds a reference number and a TokenInfo on top of the ApiResponse base.
 */
using Talberix.KSeF.Communication;

namespace Talberix.KSeF
{
    public class AuthenticationInitResponse : ApiResponse
    {
        public string referenceNumber { get; set; }
        public TokenInfo authenticationToken { get; set; }
    }
}
