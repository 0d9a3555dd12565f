/*
 * Builds the body for sending one invoice from either a Faktura object or its XML. Both paths end
 * in initFromXml, which measures and hashes the plain XML, encrypts it with the given key
 * parameters, and then records the encrypted content, its hash and its size. OfflineMode and
 * HashOfCorrectedInvoice are not filled by either path and stay null unless the caller sets them.
 */
using Talberix.KSeF.Communication.Invoice;
using System;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Crypt;

namespace Talberix.KSeF.Communication
{
    public class SendInvoiceRequest
    {
        public SendInvoiceRequest(Faktura faktura, KeyParameters keyParameters)
        {
            initFromFakturaObject(faktura, keyParameters);
        }

        public SendInvoiceRequest(string xml, KeyParameters keyParameters)
        {
            initFromXml(xml, keyParameters);
        }

        public string InvoiceHash { get; set; }
        public long InvoiceSize { get; set; }
        public string EncryptedInvoiceHash { get; set; }
        public long EncryptedInvoiceSize { get; set; }
        public string EncryptedInvoiceContent { get; set; }
        public bool? OfflineMode { get; set; }
        public string HashOfCorrectedInvoice { get; set; }

        internal void initFromFakturaObject(Faktura faktura, KeyParameters keyParameters)
        {
            // Serializes the object to XML and hands it on, so both constructors share one code
            // path.
            var serializeDeserialize = new SerializeDeserialize<Faktura>();
            var xml = serializeDeserialize.SerializeData(faktura, false, false);
            initFromXml(xml, keyParameters);
        }

        public void initFromXml(string xml, KeyParameters keyParameters)
        {
            // Size in UTF-8 bytes, not characters, e.g. "ż" counts as 2.
            InvoiceSize = System.Text.Encoding.UTF8.GetBytes(xml).Length;
            var referenceInvoiceHash = new Invoice.HashSHAType(xml)
            {
                algorithm = "SHA-256",
                encoding = "Base64",
            };
            this.InvoiceHash = referenceInvoiceHash.value;
            // The encryption result supplies both the encrypted body and its hash.
            var referenceEncryptedInvoiceHash = new InvoicePayloadEncryptedType(xml, keyParameters);

            this.EncryptedInvoiceContent = referenceEncryptedInvoiceHash.encryptedInvoiceBody;
            this.EncryptedInvoiceHash = referenceEncryptedInvoiceHash.encryptedInvoiceHash.hashSHA.value;
            // Must follow the assignment of EncryptedInvoiceContent: it decodes that Base64 to
            // count bytes, e.g. 24 characters without padding give 18.
            this.EncryptedInvoiceSize = Convert.FromBase64String(this.EncryptedInvoiceContent).Length;
        }
    }
}
