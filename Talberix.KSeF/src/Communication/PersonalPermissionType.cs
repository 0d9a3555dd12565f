using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj uprawnienia w zapytaniu
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PersonalPermissionType
    {
        /// <summary>
        /// Serialized by name, unlike PersonalPermissionScope, which carries no string converter.
        /// </summary>
        CredentialsManage,
        CredentialsRead,
        InvoiceWrite,
        InvoiceRead,
        Introspection,
        SubunitManage,
        EnforcementOperations,
        VatUeManage
    }
}
