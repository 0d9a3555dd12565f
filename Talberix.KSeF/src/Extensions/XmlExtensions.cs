/*
 * Normalizes XML text by trimming the text of each leaf element and writing it back without
 * indentation; for example, <a> x </a> becomes <a>x</a>.
 */
using System.Xml.Linq;
using System.Xml.Schema;

namespace Talberix.KSeF.Extensions
{
    public static class XmlExtensions
    {
        public static string CleanXmlWhitespace(this string xml)
        {
            try
            {
                var doc = XDocument.Parse(xml);

                // Trim text of elements without child elements
                foreach (var elem in doc.Descendants())
                {
                    if (!elem.HasElements && !string.IsNullOrEmpty(elem.Value))
                    {
                        elem.Value = elem.Value.Trim();
                    }
                }

                return doc.ToString(SaveOptions.DisableFormatting);
            }
            catch
            {
                // Any parse failure returns the input unchanged, so callers can't tell a cleaned
                // result from an untouched one.
                return xml; // fallback if XML is invalid
            }
        }
    }
}
