/*
 * Holds an access and refresh TokenInfo pair with the authorization type, and judges both tokens
 * only through TokenInfo.IsValid.
 */
using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Sessions
{
    public class LastAuthenticationTokensResponse
    {
        public LastAuthenticationTokensResponse()
        {
        }

        public LastAuthenticationTokensResponse(Communication.AuthenticationTokensResponse authenticationTokensResponse, Communication.SessionAuthorizationType sessionAuthorizationType)
        {
            // Copies the token references, so the new object and the given response share the same
            // TokenInfo instances.
            accessToken = authenticationTokensResponse.accessToken;
            refreshToken = authenticationTokensResponse.refreshToken;
            this.sessionAuthorizationType = sessionAuthorizationType;
        }

        public TokenInfo accessToken { get; set; }
        public TokenInfo refreshToken { get; set; }

        public SessionAuthorizationType sessionAuthorizationType { get; set; }

        public bool IsTokenValid()
        {
            return this.accessToken?.IsValid ?? false;
        }

        public bool CanBeRefreshed()
        {
            // A null access token counts as not valid. So null access with a valid refresh gives
            // true, while a valid access token gives false whatever the refresh token is.
            return this.accessToken?.IsValid != true && (this.refreshToken?.IsValid ?? false);
        }
    }
}
