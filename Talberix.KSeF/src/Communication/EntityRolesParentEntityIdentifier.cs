/*
 * Typed identifier of a parent entity; ToString gives "Type: Value", which EntityRole.ToString
 * shows after "Parent:".
 */
namespace Talberix.KSeF.Communication
{
    public class EntityRolesParentEntityIdentifier
    {
        public EntityRolesParentEntityIdentifierType Type { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return $"{Type}: {Value}";
        }
    }
}
