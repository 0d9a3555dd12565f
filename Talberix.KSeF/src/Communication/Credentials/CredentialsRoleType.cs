/*
 * Role entries for requests. The role constructor fills roleDescription from the role's help text
 * and falls back to the enum member name. The parameterless constructor leaves roleType at owner,
 * the zero value, and roleDescription null. CredentialsRoleType lists the roles that can be
 * chosen.
 */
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
        /// Example: if GetEnumHelpInfo returns an empty string for invoice_read, roleDescription
        /// becomes "invoice_read".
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

    /// <summary>
    /// Rola poświadczeń (v1)
    /// </summary>
    public enum CredentialsRoleType
    {
        owner,
        introspection,
        invoice_read,
        invoice_write,
        payment_confirmation_write,
        credentials_read,
        credentials_manage,
        self_invoicing,
        tax_representative,
        enforcement_operations,
        court_bailiff,
        enforcement_authority,
        local_government_unit,
        local_government_sub_unit,
        vat_group_unit,
        vat_group_sub_unit
    }
}
