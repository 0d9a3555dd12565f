/*
 * One role held by an entity, with its type, description, start date and parent identifier;
 * ToString joins them into one readable line that includes the parent's own ToString.
 */
using System;

namespace Talberix.KSeF.Communication
{
    public class EntityRole
    {
        public EntityRolesParentEntityIdentifier ParentEntityIdentifier { get; set; }

        public EntityRoleType Role { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; set; }

        public override string ToString()
        {
            return $"{Role} ({Description}), valid from {StartDate}, Parent: {ParentEntityIdentifier}";
        }
    }
}
