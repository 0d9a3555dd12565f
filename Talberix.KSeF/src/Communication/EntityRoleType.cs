namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rola podmiotu
    /// </summary>
    public enum EntityRoleType
    {
        /// <summary>
        /// Declaration order fixes the numeric values, so reordering changes any numeric encoding.
        /// </summary>
        CourtBailiff,
        EnforcementAuthority,
        LocalGovernmentUnit,
        LocalGovernmentSubUnit,
        VatGroupUnit,
        VatGroupSubUnit
    }
}
