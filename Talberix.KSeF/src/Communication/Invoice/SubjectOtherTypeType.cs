namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rola innego podmiotu (v1)
    /// </summary>
    public enum SubjectOtherTypeType
    {
        /// <summary>
        /// Declaration order fixes the numeric values, so new roles go at the end.
        /// </summary>
        factor,
        recipient,
        original,
        additionalBuyer,
        issuer,
        payer,
        localGovernmentIssuer,
        localGovernmentRecipient,
        vatGroupMemberIssuer,
        vatGroupMemberRecipient
    }
}
