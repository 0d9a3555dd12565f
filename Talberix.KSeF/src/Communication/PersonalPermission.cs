using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// One personal permission entry: its id, context, authorised and target identifiers, scope,
    /// description, state, start date and whether it can be delegated.
    /// </summary>
    public class PersonalPermission
    {
        public string Id { get; set; }
        public PersonalPermissionsContextIdentifier ContextIdentifier { get; set; }
        public PersonalPermissionsAuthorizedIdentifier AuthorizedIdentifier { get; set; }
        public PersonalPermissionsTargetIdentifier TargetIdentifier { get; set; }
        public PersonalPermissionScope PermissionScope { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Unlike the query filter, this is not nullable.
        /// </summary>
        public PermissionState PermissionState { get;  set; }
        public DateTime StartDate { get; set; }
        public bool CanDelegate { get; set; }
    }
}
