using System;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication.Credentials
{
    public class CredentialsRoleRequestTokenType
    {
        ///<summary>Opis roli</summary>
       public string roleDescription { get; set; }
           
       ///<summary>Możliwa(dostępna) rola</summary>
       public CredentialsRoleType roleType { get; set; } 

        public CredentialsRoleRequestTokenType() { }

        /// <summary>
        /// roleDescription uses the enum help text when it is present. Otherwise it falls back to
        /// the enum member name, so a role with no help text gets its own name as its description.
        /// </summary>
        public CredentialsRoleRequestTokenType(CredentialsRoleType roleType)
        {
            this.roleType = roleType;
            var help = roleType.GetEnumHelpInfo();
            roleDescription = !string.IsNullOrEmpty(help) ? help : Enum.GetName(this.roleType.GetType(), this.roleType);
        }
    }

    public class CredentialsRoleRequestContextDescribedType : CredentialsRoleRequestTokenType
    {
        
    }
}
