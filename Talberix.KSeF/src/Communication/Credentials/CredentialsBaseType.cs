/*
 * Models one credentials entry as returned in QuerySyncCredentialsResponse.credentialsList: a type
 * tag, a role list and an identifier. The static construct factory turns a CredentialsType into
 * the matching empty subclass and stamps the tag on it. The MappingDiscriminator attribute names
 * that tag member and that factory. The four subclasses add no members; only their runtime type
 * differs. ToString renders the entry as the identifier type, the identifier value and the role
 * types joined by commas.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Talberix.KSeF.Attributes;

namespace Talberix.KSeF.Communication.Credentials
{
    [MappingDiscriminator("type", "construct")]
    public class CredentialsBaseTypeObjectObject
    {
        public CredentialsType type;
        public List<CredentialsRoleList> credentialsRoleList { get; set; }
        public CredentialsIdentifierResponseType identifier { get; set; }

        /// <summary>
        /// Any value other than list_plain, list_context, list_token or single_parent throws
        /// Exception. The returned object has a null role list and a null identifier until they are
        /// filled.
        /// </summary>
        public static CredentialsBaseTypeObjectObject construct(CredentialsType credentialsType)
        {
            CredentialsBaseTypeObjectObject newType;
            switch (credentialsType)
            {
                case CredentialsType.list_plain:
                    newType = new CredentialsPlainType();
                    break;
                case CredentialsType.list_context:
                    newType = new CredentialsContextType();
                    break;
                case CredentialsType.list_token:
                    newType = new CredentialsTokenType();
                    break;
                case CredentialsType.single_parent:
                    newType = new CredentialsParentType();
                    break;
                default:
                    throw new Exception("Nieprawidłowa inicjacja");
            }

            newType.type = credentialsType;

            return newType;
        }

        /// <summary>
        /// Needs identifier and credentialsRoleList to be set, or it throws NullReferenceException.
        /// Example: identifier type T with value V and roles A and B gives "T=V: A,B".
        /// </summary>
        public override string ToString()
        {
            var ret = String.Format("{0}={1}: ", identifier.type, identifier.identifier);
            var ret2 = "";
            foreach (var item in credentialsRoleList)
            {
                // A comma is added only after something has been appended, so an empty first role
                // type produces no leading comma.
                if (!string.IsNullOrEmpty(ret2))
                {
                    ret2 += ",";
                }
                ret2 += item.ToString();
            }

            return ret + ret2;
        }
    }

    public class CredentialsPlainType:CredentialsBaseTypeObjectObject
    {
        
    }

    public class CredentialsContextType : CredentialsBaseTypeObjectObject
    {

    }

    public class CredentialsParentType : CredentialsBaseTypeObjectObject
    {

    }

    public class CredentialsTokenType : CredentialsBaseTypeObjectObject
    {

    }

}
