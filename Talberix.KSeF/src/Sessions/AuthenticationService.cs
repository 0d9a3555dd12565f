/*
 * Returns a bearer access token for the held AuthData. When the access token has expired and the
 * refresh token is still valid, it first asks the session to refresh. If there is still no valid
 * token, it signs in again by token or by certificate. The resulting tokens are then copied into
 * the session's container. Refreshing and signing in call through _session, so those paths need
 * the Session constructor.
 */
using Talberix.KSeF.Exceptions;
using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Sessions
{
    public class AuthenticationService
    {
        private AuthDataContainer _authData;

        private Session _session;

        public AuthenticationService()
        {
        }

        public AuthenticationService(AuthDataContainer authData)
        {
            _authData = authData;
        }

        public AuthenticationService(Session session)
        {
            // AuthData and the session share one container object, so changes made through either
            // are seen by both.
            _authData = session.AuthDataContainer;
            _session = session;
        }

        public AuthDataContainer AuthData
        {
            get { return _authData; }
            set { _authData = value; }
        }

        internal string FetchBearerAuthToken()
        {
            string result = null;
            // A null AuthData or any other type falls through and gives a null result.
            switch (AuthData?.SessionAuthorizationType)
            {
                case SessionAuthorizationType.TOKEN:
                case SessionAuthorizationType.CERTIFICATE:
                case SessionAuthorizationType.KSEF_CERTIFICATE:
                    {
                        if (!AuthData.HasValidToken() && AuthData.HasTokenToBeRefreshed())
                        {
                            var refreshed = _session.RefreshTokensIfPossible(new AuthenticationTokensResponse
                            {
                                accessToken = AuthData.LastAuthenticationTokens.accessToken,
                                refreshToken = AuthData.LastAuthenticationTokens.refreshToken
                            });

                            // A null refresh result keeps the stored tokens; a success replaces
                            // only the access token, and the refresh token stays as it was.
                            if (refreshed != null)
                            {
                                AuthData.LastAuthenticationTokens.accessToken = new TokenInfo { token = refreshed.token, validUntil = refreshed.validUntil };
                            }
                        }

                        // Checked again because the refresh may have failed or returned an expired
                        // token. For TOKEN an empty KsefToken skips the sign-in, so any stored
                        // access token is returned even if it has expired.
                        if (!AuthData.HasValidToken() && (AuthData.SessionAuthorizationType != SessionAuthorizationType.TOKEN || !string.IsNullOrEmpty(AuthData.KsefToken)))
                        {
                            // TOKEN signs in with AuthInitToken; CERTIFICATE and KSEF_CERTIFICATE
                            // both use AuthInitCertificate, each for the session's ContextVatNum.
                            var auth = AuthData.SessionAuthorizationType == SessionAuthorizationType.TOKEN
                                ? _session.AuthInitToken(_session.ContextVatNum)
                                : _session.AuthInitCertificate(_session.ContextVatNum);
                            // Tokens are taken from the session's container only when sign-in
                            // succeeds; on failure the old, invalid tokens stay and their access
                            // token is returned.
                            if (auth)
                                AuthData.LastAuthenticationTokens = _session.AuthDataContainer?.LastAuthenticationTokens;
                        }

                        result = AuthData.LastAuthenticationTokens?.accessToken?.token;
                        break;
                    }
            }

            if (_session != null)
                _session.AuthDataContainer.LastAuthenticationTokens = AuthData.LastAuthenticationTokens;
            return result;
        }
    }
}
