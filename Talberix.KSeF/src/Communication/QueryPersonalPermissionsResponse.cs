using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// A page of personal permissions plus a more-results flag.
    /// </summary>
    public class QueryPersonalPermissionsResponse
    {
        public List<PersonalPermission> Permissions { get; set; }
        public bool HasMore { get; set; }
    }
}
