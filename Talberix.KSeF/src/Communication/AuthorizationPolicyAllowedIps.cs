using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Dozwolone adresy IPv4: pojedyncze, zakresy i maski
    /// </summary>
    public class AuthorizationPolicyAllowedIps
    {
        public List<string> ip4Addresses { get; set; }
        public List<string> ip4Ranges { get; set; }
        public List<string> ip4Masks { get; set; }
    }
}
