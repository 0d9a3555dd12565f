/*
 * Describes a hash for JSON. value holds the Base64 digest, and setting TextToHash or passing text
 * to the constructor recomputes it. algorithm and encoding are labels defaulting to "SHA-256" and
 * "Base64"; hashValue does not read them.
 */
using Talberix.KSeF.Extensions;
using Newtonsoft.Json;
using System;

namespace Talberix.KSeF.Communication.Invoice
{
	public class HashSHAType
	{
		public HashSHAType() : base()
		{

		}

		public HashSHAType(string text) : this()
		{
			// TextToHash stays null on this path.
			this.value = hashValue(text);
		}
		private string textToHash;
		private string _algorithm = "SHA-256";
		private string _encoding = "Base64";

		public string algorithm
		{
			get { return _algorithm; }
			set { _algorithm = value; }
		}

		public string encoding
		{
			get { return _encoding; }
			set { _encoding = value; }
		}
		public string value { get; set; }

		/// <summary>
		/// Excluded from JSON, so only the digest in value is sent.
		/// </summary>
		[JsonIgnore]
		public string TextToHash
		{
			get
			{
				return textToHash;
			}
			set
			{
				textToHash = value;
				this.value = hashValue(value);
			}
		}

		private string hashValue(string text)
		{
			return Convert.ToBase64String(text.ComputeSha256Hash2Bytes());
		}
	}
}
