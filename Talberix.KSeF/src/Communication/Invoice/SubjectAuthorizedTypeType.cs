namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rola podmiotu upoważnionego (v1)
    /// </summary>
    public enum SubjectAuthorizedTypeType
    {
        enforcementAuthority,
        courtBailiff,
        taxRepresentative
    }
}
