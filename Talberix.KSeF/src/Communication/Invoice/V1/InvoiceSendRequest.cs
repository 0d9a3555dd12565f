/*
 * Builds an invoice send request from either a Faktura object or ready XML. Every constructor ends
 * in initFromXml; the Faktura ones serialize to XML first. initFromXml records the size and hash
 * of the plain XML, then builds the payload, encrypted when key parameters are given and plain
 * otherwise.
 */
using System;
using System.Text;
using Talberix.KSeF.Crypt;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication.Invoice.V1
{
    public class InvoiceSendRequest
    {
        public InvoiceSendRequest()
        {
        }

        public InvoiceSendRequest(Faktura faktura)
            : this()
        {
	        initFromFakturaObject(faktura, null);
        }
        
        public InvoiceSendRequest(Faktura faktura, KeyParameters keyParameters)
            : this()
        {
	        initFromFakturaObject(faktura, keyParameters);
        }

        public InvoiceSendRequest(String xml)
            :this()
        {
          initFromXml(xml, null);
        }

        public InvoiceSendRequest(String xml, KeyParameters keyParameters)
            : this()
        {
	        initFromXml(xml, keyParameters);
        }

        public File1MBHashType invoiceHash { get; set; }
        public InvoicePayloadType invoicePayload { get; set; }

        /// <summary>
        /// indent:false and omitXml:false fix the exact string that is hashed and sent, so changing
        /// either flag changes the reported size and hash.
        /// </summary>
        internal void initFromFakturaObject(Faktura faktura, KeyParameters keyParameters = null)
        {
            var serializer = new SerializeDeserialize<Faktura>();
            var xml = serializer.SerializeData(faktura, omitXml:false, indent:false);

			initFromXml(xml, keyParameters);
        }

		public void initFromXml(String xml, KeyParameters keyParameters = null)
		{
            invoiceHash = new File1MBHashType
            {
           	    fileSize = Encoding.UTF8.GetBytes(xml).Length,
                hashSHA = new HashSHAType(xml)
            };
			
	        // Size and hash always describe the unencrypted XML, even when the payload is
	        // encrypted.
	        invoicePayload = InvoicePayloadType.construct(
			    keyParameters != null
					? InvoicePayloadEnumType.encryptedInvoice
					: InvoicePayloadEnumType.plainInvoice
				, xml
				, keyParameters);
		}
    }
}
