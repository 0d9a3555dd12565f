/*
 * Unencrypted payload whose type is fixed to plain; the constructor stores the XML, passed through
 * the Base64Encode extension, as invoiceBody.
 */
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication.Invoice
{
	public class InvoicePayloadPlainType : InvoicePayloadType
	{
		public InvoicePayloadPlainType() : base()
		{
			type = InvoicePayloadEnumType.plain;
		}

		public InvoicePayloadPlainType(string xml) : this()
		{
			invoiceBody = xml.Base64Encode(false);
		}

		public string invoiceBody { get; set; }
	}
}
