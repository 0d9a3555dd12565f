using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// Wrapper that puts the body under the revokeCredentials name.
    /// </summary>
    public class RevokeCredentialsRequest
    {
        public RevokeCredentialsRequestType revokeCredentials { get; set; }
    }

    public class RevokeCredentialsRequestType
    {
        /// <summary> Numer identyfikujący poświadczenie  (Numer PESEL, nr NIP, NIP organizacji, identyfikator lub odcisk certyfikatu)</summary>
        public CredentialsIdentifierRequestType credentialsIdentifier { get; set; }
        /// <summary>Tablica cofanych uprawnień. W przypadku, gdyby to pole pozostało niewypełnione procesowane będzie cofnięcie wszystkich nadanych uprawnień w obszarze, dla którego procedura jest wywoływana</summary>
        public List<CredentialsRoleList> credentialsRoleList { get; set; }
    }
}
