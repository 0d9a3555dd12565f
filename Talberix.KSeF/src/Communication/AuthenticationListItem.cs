using System;
using Newtonsoft.Json;
#pragma warning disable 1591

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// One authentication session from a list response. IsCurrent has a private setter, so callers
    /// cannot mark an entry current themselves; it is filled from the response.
    /// </summary>
    public class AuthenticationListItem
    {
        public DateTime StartDate { get; set; }
        public AuthenticationMethod AuthenticationMethod { get; set; }
        public StatusInfo Status { get; set; }
        public bool? IsTokenRedeemed { get; set; }
        public DateTime? LastTokenRefreshDate { get; set; }
        public DateTime? RefreshTokenValidUntil { get; set; }
        public string ReferenceNumber { get; set; }
        [JsonProperty]
        public bool IsCurrent { get; private set; }
    }
}
