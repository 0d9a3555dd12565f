namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Metoda uwierzytelnienia
    /// </summary>
    public enum AuthenticationMethod
    {
        /// <summary>
        /// Numeric values follow declaration order, so add new members only at the end.
        /// </summary>
        Token,
        TrustedProfile,
        InternalCertificate,
        QualifiedSignature,
        QualifiedSeal,
        PersonalSignature,
        PeppolSignature
    }
}
