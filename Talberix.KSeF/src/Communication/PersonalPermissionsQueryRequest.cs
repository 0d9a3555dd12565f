using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Filters for a personal permissions query: context, target, permission types and an optional
    /// state.
    /// </summary>
    public class PersonalPermissionsQueryRequest
    {
        public PersonalPermissionsContextIdentifier ContextIdentifier { get; set; }
        public PersonalPermissionsTargetIdentifier TargetIdentifier { get; set; }
        public List<PersonalPermissionType> PermissionTypes { get; set; }
        /// <summary>
        /// Nullable so the caller can leave the state filter unset.
        /// </summary>
        public PermissionState? PermissionState { get; set; }
    }
}
