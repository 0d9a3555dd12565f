using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Identifies a third subject by a type and a value.
    /// </summary>
    public class InvoiceMetadataThirdSubjectIdentifier
    {
        public ThirdSubjectIdentifierType Type { get; set; }
        public string Value { get; set; }
    }
}
