/*
 * Holds one party's sign-in data: a certificate path with its key password, a KSeF token, KSeF
 * authorization and offline certificate data, and the last access and refresh tokens. Setting both
 * a certificate path and a key password switches the authorization type to CERTIFICATE, in either
 * order. The token checks pass through to LastAuthenticationTokensResponse, so a container with no
 * tokens reports neither valid nor refreshable. The whole container can be turned into a Base64
 * header string, and a container can be built back from such a string.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Security;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Crypt;

namespace Talberix.KSeF.Sessions
{
    public class AuthDataContainer
    {
        /// <summary>
        /// CERTIFICATE is the type until a setter or the SessionAuthorizationType property changes
        /// it.
        /// </summary>
        protected SessionAuthorizationType sessionAuthorizationType = SessionAuthorizationType.CERTIFICATE;
        private string certificatePath;
        protected SecureString privateKeyPassword;
        protected LastAuthenticationTokensResponse lastAuthenticationTokens;
        private string _ksefToken;
        private SecureString _ksefCerticateAutorizationKeyPassword;
        /// <summary>
        /// Plain-text copy written only by KsefCerticateAutorizationKeyPasswordStr, including when
        /// that value is null or empty.
        /// </summary>
        private string _ksefCerticateAutorizationKeyPasswordStr;
        private SecureString _ksefCertificateOfflineKeyPassword;

        public AuthDataContainer()
        {
        }

        public string CertificatePath
        {
            get { return certificatePath; }
            set
            {
                this.certificatePath = value;
                // Together with the check in PrivateKeyPassword, the order does not matter: with
                // type TOKEN, setting the password first (path still empty, no change) and then
                // the path ends in CERTIFICATE.
                if (privateKeyPassword != null)
                {
                    sessionAuthorizationType = SessionAuthorizationType.CERTIFICATE;
                }
            }
        }

        public SecureString PrivateKeyPassword
        {
            get { return privateKeyPassword; }
            set
            {
                this.privateKeyPassword = value;
                // Null or empty path leaves the type unchanged, so a password alone does not
                // switch to CERTIFICATE.
                if (!string.IsNullOrEmpty(CertificatePath))
                {
                    sessionAuthorizationType = SessionAuthorizationType.CERTIFICATE;
                }
            }
        }

        public string PrivateKeyPasswordStr
        {
            set
            {
                // Writes the field directly, so unlike the PrivateKeyPassword setter it never
                // changes SessionAuthorizationType.
                privateKeyPassword = KeyHelper.ConvertToSecureString(value);
            }
        }

        public LastAuthenticationTokensResponse LastAuthenticationTokens
        {
            get
            {
                return this.lastAuthenticationTokens;
            }
            set
            {
                this.lastAuthenticationTokens = value;
            }
        }

        public SessionAuthorizationType SessionAuthorizationType
        {
            get { return sessionAuthorizationType; }
            set { this.sessionAuthorizationType = value; }
        }

        //KSeF
        public string KsefToken
        {
            get
            {
                return _ksefToken;
            }
            set
            {
                _ksefToken = value;
            }
        }

        //KSeF
        public string KsefCertificateAuthorization { get; set; }

        //KSeF
        public string KsefCerticateAutorizationKey { get; set; }

        //KSeF
        [JsonIgnore]
        public SecureString KsefCerticateAutorizationKeyPassword
        {
            get { return _ksefCerticateAutorizationKeyPassword; }
            set { this._ksefCerticateAutorizationKeyPassword = value; }
        }

        //KSeF
        public string KsefCerticateAutorizationKeyPasswordStr
        {
            set
            {
                // Null or empty input keeps the existing SecureString, but the plain-text copy
                // below is still overwritten.
                if (!String.IsNullOrEmpty(value))
                    _ksefCerticateAutorizationKeyPassword = KeyHelper.ConvertToSecureString(value);
                _ksefCerticateAutorizationKeyPasswordStr = value;
            }
        }

        //KSeF
        public string KsefCertificateOffline { get; set; }

        //KSeF
        public string KsefCertificateOfflineKey { get; set; }

        //KSeF
        public SecureString KsefCertificateOfflineKeyPassword
        {
            get { return _ksefCertificateOfflineKeyPassword; }
            set { this._ksefCertificateOfflineKeyPassword = value; }
        }

        //KSeF
        public string KsefCertificateOfflineKeyPasswordStr
        {
            set
            {
                // No empty check here, unlike the authorization key setter: every value goes to
                // ConvertToSecureString.
                _ksefCertificateOfflineKeyPassword = KeyHelper.ConvertToSecureString(value);
            }
        }

        //KSeF
        public string KsefCertificateOfflineSerialNumber { get; set; }

        public bool HasValidToken()
        {
            // Null tokens give false rather than throwing.
            return this.LastAuthenticationTokens?.IsTokenValid() ?? false;
        }

        public bool HasTokenToBeRefreshed()
        {
            // True only when the access token is not valid but the refresh token is.
            return this.LastAuthenticationTokens?.CanBeRefreshed() ?? false;
        }

        public string ToBase64Header()
        {
            // Inverse of constructFromHeader: JSON, then UTF-8 bytes, then Base64.
            var json = this.ToJson();
            var bytes = Encoding.UTF8.GetBytes(json);
            return Convert.ToBase64String(bytes);
        }

        public void SetAuthTokenData(string token, string validUntil)
        {
            // Creates the holder on first use; only the access token is replaced, and any refresh
            // token is kept.
            if (this.LastAuthenticationTokens == null) this.LastAuthenticationTokens = new LastAuthenticationTokensResponse();
            this.LastAuthenticationTokens.accessToken = new TokenInfo { token = token, validUntil = validUntil };
        }

        public void SetAuthRefreshTokenData(string token, string validUntil)
        {
            // Mirror of SetAuthTokenData: only the refresh token is replaced, and any access token
            // is kept.
            if (this.LastAuthenticationTokens == null) this.LastAuthenticationTokens = new LastAuthenticationTokensResponse();
            this.LastAuthenticationTokens.refreshToken = new TokenInfo { token = token, validUntil = validUntil };
        }

        public static AuthDataContainer constructFromHeader(string headerValue)
        {
            // Invalid Base64 makes Convert.FromBase64String throw FormatException. Json.NET runs
            // the property setters while deserializing, so the CertificatePath and
            // PrivateKeyPassword rules apply. The JsonIgnore password property is never filled
            // from the JSON.
            var bytes = Convert.FromBase64String(headerValue);
            var json = Encoding.UTF8.GetString(bytes);
            var result = JsonConvert.DeserializeObject<AuthDataContainer>(json);
            return result;
        }
    }
}
