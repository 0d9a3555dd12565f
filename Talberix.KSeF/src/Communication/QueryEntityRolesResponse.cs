using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// A page of entity roles plus a more-results flag.
    /// </summary>
    public class QueryEntityRolesResponse
    {
        public List<EntityRole> Roles { get; set; }
        public bool HasMore { get; set; }
    }
}
