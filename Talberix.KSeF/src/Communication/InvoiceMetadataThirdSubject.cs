/*
 * A third subject on an invoice: identifier, name and a numeric role.
 */
using System;

namespace Talberix.KSeF.Communication
{
    public class InvoiceMetadataThirdSubject
    {
        public InvoiceMetadataThirdSubjectIdentifier Identifier { get; set; }
        public string Name { get; set; }
        public Int32 Role { get; set; }
    }
}
