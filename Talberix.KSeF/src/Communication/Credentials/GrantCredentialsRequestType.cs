/*
 * Grant request wrapper and body. Unlike the context grant, the identifier may be any
 * CredentialsIdentifierRequestType subclass, and several roles can be granted at once.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class GrantCredentialsRequest
    {
        public GrantCredentialsRequestType grantCredentials { get; set; }
    }

     public class GrantCredentialsRequestType
    {
        /// <summary>Numer identyfikujący poświadczenie</summary>
        public CredentialsIdentifierRequestType credentialsIdentifier { get; set; }
        /// <summary>Tablica nadanych uprawnień</summary>
        public System.Collections.Generic.List<CredentialsRoleRequestTokenType> credentialsRoleList { get; set; }
    }
}
