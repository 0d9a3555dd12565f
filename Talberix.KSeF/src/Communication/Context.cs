/*
 * Groups a context's identifier, its name and its list of credential roles for one authorisation
 * context.
 */
using System.Collections.Generic;
using Talberix.KSeF.Communication.Credentials;

namespace Talberix.KSeF.Communication
{
    public class Context
    {
        public ContextIdentifier contextIdentifier { get; set; }
        public ContextName contextName { get; set; }

        public List<CredentialsRoleList> credentialsRoleList { get; set; }
    }
}
