/*
 * Encrypted invoice payload. The constructor encrypts the XML once with the given key and IV,
 * stores the ciphertext as Base64 and hashes the ciphertext bytes.
 */
using Talberix.KSeF.Crypt;
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	public class InvoicePayloadEncryptedType : InvoicePayloadType
	{
		private File2MBHashType _encryptedInvoiceHash;
		private string _encryptedInvoiceBody;

		public InvoicePayloadEncryptedType() : base()
		{
			type = InvoicePayloadEnumType.encrypted;
		}

		public InvoicePayloadEncryptedType(string xml, KeyParameters keyParameters) : this()
		{
			// keyParameters must not be null, since its Key and IV are read directly.
			var helper = new SymmetricHelper(keyParameters.Key, keyParameters.IV);
			byte[] encryptedBytes = helper.Encrypt2Bytes(xml);
			encryptedInvoiceBody = Convert.ToBase64String(encryptedBytes);
			// Hash and size cover the encrypted bytes, not the original XML.
			encryptedInvoiceHash = new File2MBHashType(encryptedBytes);
		}

		public File2MBHashType encryptedInvoiceHash
		{
			get { return _encryptedInvoiceHash; }
			set { _encryptedInvoiceHash = value; }
		}

		public string encryptedInvoiceBody
		{
			get { return _encryptedInvoiceBody; }
			set { _encryptedInvoiceBody = value; }
		}
	}
}
