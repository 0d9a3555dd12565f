/*
 * Status response whose upo field holds Base64 of UTF-8 XML. UpoXml decodes it and Potwierdzenie
 * also deserializes it, and both repeat that work on every access.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication.V1
{
	public class StatusResponse : ApiResponse
	{
		public int processingCode { get; set; }


		public string processingDescription { get; set; }

		public string upo { get; set; }

		[JsonIgnore]
		public Potwierdzenie Potwierdzenie
		{
			get
			{
				// A null or empty upo yields null; malformed Base64 makes Convert throw
				// FormatException.
				if (!string.IsNullOrEmpty(upo))
				{
					var xml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(upo));
					var ser = new SerializeDeserialize<Potwierdzenie>();
					return ser.DeserializeData(xml);
				}
				return null;
			}
		}

		[JsonIgnore]
		public string UpoXml
		{
			get
			{
				if (!string.IsNullOrEmpty(upo))
				{
					return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(upo));
				}
				return null;
			}
		}
	}
}
