/*
 * One role entry in a credentials list. ToString returns only roleType, which the credentials
 * entry's ToString joins with commas.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class CredentialsRoleList
    {
        public string type { get; set; }
        public string roleType { get; set; }
        public string roleDescription { get; set; }

        public override string ToString()
        {
            return roleType;
        }
    }
}
