using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// An authorised subject on an invoice: NIP, name and a numeric role.
    /// </summary>
    public class InvoiceMetadataAuthorizedSubject
    {
        public string Nip { get; set; }
        public string Name { get; set; }
        public Int32 Role { get; set; }
    }
}
