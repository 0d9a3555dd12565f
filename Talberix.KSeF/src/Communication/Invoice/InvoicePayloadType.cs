/*
 * Base of the invoice payloads, told apart by type. construct builds the plain or the encrypted
 * subclass from XML, and KeyParameters travels with the object without being serialized.
 */
using Talberix.KSeF.Crypt;
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	public class InvoicePayloadType
	{
		private KeyParameters _keyParameters;
		private InvoicePayloadEnumType _type;

		public InvoicePayloadType() : base() { }

		public InvoicePayloadType(string xml, InvoicePayloadEnumType type, KeyParameters keyParameters = null) : base()
		{
			_type = type;
			_keyParameters = keyParameters;
		}


		/// <summary>
		/// JsonIgnore keeps the Key and IV out of the request body.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public KeyParameters KeyParameters
		{
			get { return _keyParameters; }
			set { _keyParameters = value; }
		}

		public InvoicePayloadEnumType type
		{
			get { return _type; }
			set { _type = value; }
		}

		public static InvoicePayloadType construct(InvoicePayloadEnumType type, string xml, KeyParameters keyParameters = null)
		{
			switch (type)
			{
				case InvoicePayloadEnumType.encrypted:
					return new InvoicePayloadEncryptedType(xml, keyParameters);
				case InvoicePayloadEnumType.plain:
					return new InvoicePayloadPlainType(xml);
				// Any type other than encrypted or plain throws ArgumentException; encrypted also
				// needs a non-null keyParameters.
				default:
					throw new ArgumentException("Niewłaściwe wywołanie");
			}
		}
	}
}
