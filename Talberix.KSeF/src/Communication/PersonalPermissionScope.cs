namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Zakres nadanego uprawnienia
    /// </summary>
    public enum PersonalPermissionScope
    {
        /// <summary>
        /// Same members and order as PersonalPermissionType, so numeric casts between the two line
        /// up.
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
