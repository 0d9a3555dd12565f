/*
 * Two token request shapes: one takes TokenPermissionType permissions, the other takes
 * CredentialsRoleRequestTokenType roles whose constructor can fill in descriptions. Both carry a
 * free-text description.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Credentials
{
    public class GenerateTokenRequest
    {
        public List<TokenPermissionType> permissions { get; set; }
        public string description { get; set; }
    }

    public class GenerateTokenRequestType
    {
        /// <summary>Lista uprawnień tokena</summary>
        public System.Collections.Generic.List<CredentialsRoleRequestTokenType> credentialsRoleList { get; set; }
        /// <summary>Opis celu wygenerowania tokena</summary>
        public string description { get; set; }
    }
}
