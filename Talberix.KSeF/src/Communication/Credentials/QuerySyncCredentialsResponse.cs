/*
 * Query reply listing credentials entries, each a CredentialsBaseTypeObjectObject subclass chosen
 * by its type.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Credentials
{
    public class QuerySyncCredentialsResponse : ApiResponse
    {
        public List<CredentialsBaseTypeObjectObject> credentialsList { get; set; }
    }
}
