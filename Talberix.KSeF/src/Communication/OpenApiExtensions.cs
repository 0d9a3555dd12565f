/*
 * Extension helpers that serialize objects to JSON with Newtonsoft.Json, read the XmlType
 * namespace from an object's class, write an XmlDocument out as a UTF-8 string, and compute
 * SHA-256 digests of UTF-8 text or raw bytes. The digests come back in hex, Base64, byte or
 * signed-byte form. Each hash method creates and disposes its own SHA256 instance, so calls share
 * no state and need no set order.
 */
namespace Talberix.KSeF.Communication
{
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;
	using System.Xml;
	using Talberix.KSeF.Extensions;

	public static class OpenApiExtensions
	{
		public static string ToJson<T>(this T o)
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(o);
		}


		public static string ObjectNamespace(this object o)
		{

			var attribute = (System.Xml.Serialization.XmlTypeAttribute)Attribute.GetCustomAttribute(o.GetType(), typeof(System.Xml.Serialization.XmlTypeAttribute));
			// Returns null when the runtime type of o carries no XmlTypeAttribute; o itself must
			// not be null, since GetType is called on it.
			return attribute == null ? null : attribute.Namespace;
		}

		public static string AsXml(this XmlDocument xmlDoc, bool indent = false)
		{
			XmlWriterSettings settings = new XmlWriterSettings
			{
				Encoding = Encoding.UTF8
			};

			if (indent)
			{
				// The indented settings replace the default ones entirely, so UTF-8 encoding has
				// to be set again here.
				settings = new XmlWriterSettings
				{
					Indent = true,
					IndentChars = "  ",
					NewLineChars = "\r\n",
					NewLineHandling = NewLineHandling.Replace,
					Encoding = Encoding.UTF8
				};
			}

			using (var w = new StringWriterUtf8())
			using (var writer = XmlWriter.Create(w, settings))
			{
				xmlDoc.Save(writer);

				return w.ToString();

			}
		}

		public static string ComputeSha256Hash(this string rawData)
		{
			// Create a SHA256   
			using (SHA256 sha256Hash = SHA256.Create())
			{
				// ComputeHash - returns byte array  
				byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));

				// Convert byte array to a string   
				StringBuilder builder = new StringBuilder();
				for (int i = 0; i < bytes.Length; i++)
				{
					// Each byte becomes two lowercase hex digits, so the 32-byte digest yields a
					// 64-character string; for example byte 0x0A gives "0a".
					builder.Append(bytes[i].ToString("x2"));
				}
				return builder.ToString();
			}
		}

		public static string ComputeSha256HashBase64(this byte[] dataBytes)
		{
			// Create a SHA256   
			using (SHA256 sha256Hash = SHA256.Create())
			{
				return Convert.ToBase64String(sha256Hash.ComputeHash(dataBytes));
			}
		}

		public static byte[] ComputeSha256Hash2Bytes(this string rawData)
		{
			// Create a SHA256   
			using (SHA256 sha256Hash = SHA256.Create())
			{
				// ComputeHash - returns byte array  
				return sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));

			}
		}

		public static byte[] ComputeSha256Hash2Bytes(this byte[] bytesToHash)
		{
			// Create a SHA256   
			using (SHA256 sha256Hash = SHA256.Create())
			{
				// ComputeHash - returns byte array  
				return sha256Hash.ComputeHash(bytesToHash);

			}
		}

		public static sbyte[] ComputeSha256Hash2SBytes(this string rawData)
		{
			byte[] hash = ComputeSha256Hash2Bytes(rawData);
			sbyte[] res = new sbyte[hash.Length];
			// The cast reinterprets each byte, so values 128 to 255 become negative; for example
			// 200 becomes -56.
			for (int i = 0; i < hash.Length; i++) { res[i] = (sbyte)hash[i]; };
			return res;
		}

	}
}
