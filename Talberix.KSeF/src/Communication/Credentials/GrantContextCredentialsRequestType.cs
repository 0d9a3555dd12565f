/*
 * Context grant body: an institutional context identifier, an individual credentials identifier
 * and one role. The property types admit only identifiers that construct built for the matching
 * branch. RevokeContextCredentialsRequestType reuses this shape.
 */
namespace Talberix.KSeF.Communication.Credentials
{
   public class GrantContextCredentialsRequestType
    {
        public GrantContextCredentialsRequestType()
        {
        }

       ///<summary>Identyfikator kontekstu nadania uprawnień</summary>
        public CredentialsIdentifierRequestInstitutionalType contextIdentifier { get; set; }

        ///<summary>Identyfikator poświadczenia</summary>
        public CredentialsIdentifierRequestIndividualType credentialsIdentifier { get; set; }

       public CredentialsRoleRequestContextDescribedType credentialsRole { get; set; }
    }
}
