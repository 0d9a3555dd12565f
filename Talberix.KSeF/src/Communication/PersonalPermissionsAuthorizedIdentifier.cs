using System;
using Talberix.KSeF.Communication;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identifies the authorised party of a personal permission by a type and a value.
    /// </summary>
    public class PersonalPermissionsAuthorizedIdentifier
    {
        public PersonalPermissionsAuthorizedIdentifierType Type { get; set; }
        public string Value { get; set; }
    }
}
