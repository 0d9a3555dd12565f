using Talberix.KSeF.Extensions;
using System;
using System.Text;

namespace Talberix.KSeF.Communication.Invoice
{
	/// <summary>
	/// Hash entry with size and SHA-256 of text or bytes.
	/// </summary>
	public class File2MBHashType
	{
		public File2MBHashType() : base() { }

		public File2MBHashType(string text) : this()
		{
			// Size counts the UTF-8 encoded bytes, not UTF-16 characters, so it matches the byte size
			// for non-ASCII text.
			fileSize = Encoding.UTF8.GetByteCount(text);
			hashSHA = new HashSHAType()
			{
				TextToHash = text
			};
		}

		public File2MBHashType(byte[] bytes) : this()
		{
			fileSize = bytes.Length;
			hashSHA = new HashSHAType();
			// Hashes the exact bytes given, for example the ciphertext, not the plain XML.
			hashSHA.value = Convert.ToBase64String(OpenApiExtensions.ComputeSha256Hash2Bytes(bytes));
		}

		public int fileSize { get; set; }

		public HashSHAType hashSHA { get; set; }
	}

}
