/*
 * KSeF token permission, serialized by member name through StringEnumConverter, so renaming a
 * member changes the JSON text written or expected.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Uprawnienie tokena KSeF
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TokenPermissionType
    {
        InvoiceRead,
        InvoiceWrite,
        CredentialsRead,
        CredentialsManage,
        SubunitManage,
        EnforcementOperations
    }
}
