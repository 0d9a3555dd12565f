using System;
using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identifies the context of a personal permission by a type and a value.
    /// </summary>
    public class PersonalPermissionsContextIdentifier
    {
        public PersonalPermissionsContextIdentifierType Type { get; set; }
        public string Value { get; set; }
    }
}
