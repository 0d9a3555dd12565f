namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Polityka autoryzacji: adresy IP, z których wolno używać tokena
    /// </summary>
    public class AuthorizationPolicy
    {
        public AuthorizationPolicyAllowedIps allowedIps { get; set; }
    }
}
