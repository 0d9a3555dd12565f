using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identifies the target of a personal permission by a type and a value.
    /// </summary>
    public class PersonalPermissionsTargetIdentifier
    {
        public PersonalPermissionsTargetIdentifierType Type { get; set; }
        public string Value { get; set; }
    }
}
