/*
 * Round-trips type T through XML with XmlSerializer. SerializeData writes an object to a UTF-8
 * string, and DeserializeData loads text into an XmlDocument and reads its root element back into
 * T. DeserializeDataFromFile first decodes the file using the encoding named in its XML
 * declaration. The reader fields are replaced on every DeserializeData call.
 */
namespace Talberix.KSeF.Extensions
{
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public class SerializeDeserialize<T>
    {
        private XmlDocument xDoc;
        private XmlNodeReader xNodeReader;
        private XmlSerializer xmlSerializer;
        private XmlSerializerNamespaces namespaces;

        /// <summary>
        /// Created empty on first read and passed to every SerializeData call, so prefixes added
        /// here appear in the output.
        /// </summary>
        public XmlSerializerNamespaces Namespaces
        {
            get
            {
                if (namespaces == null)
                {
                    namespaces = new XmlSerializerNamespaces();
                }

                return namespaces;
            }
            set
            {
                namespaces = value;
            }
        }

        public string SerializeData(T data, bool omitXml = false, bool indent = false)
        {
            var s = new XmlSerializer(typeof(T));

            var settings = new XmlWriterSettings {  };
            if (indent)
            {
                settings.Indent = true;
            }

            settings.Encoding = Encoding.UTF8;

            if (omitXml)
                settings.OmitXmlDeclaration = true;

            // The declaration's encoding comes from the writer, which is why StringWriterUtf8 is
            // used here: a plain StringWriter would report UTF-16.
            using (var sw = new StringWriterUtf8())
            {
                using (XmlWriter xmlTW = XmlWriter.Create(sw, settings))
                {
                    s.Serialize(xmlTW, data, this.Namespaces);
                    return sw.ToString();
                }
            }
        }

        public T DeserializeData(string dataXML)
        {
            xDoc = new XmlDocument();
            // With no resolver, DTDs or external entities referenced by the text are not fetched.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(dataXML);

            // Reading from the root element skips the declaration and any leading comments.
            xNodeReader = new XmlNodeReader(xDoc.DocumentElement);

            xmlSerializer = new XmlSerializer(typeof(T));

            return (T)xmlSerializer.Deserialize(xNodeReader);
        }

        public T DeserializeDataFromFile(string filename)
        {
            var xml = ReadXmlWithCorrectEncoding(filename); // there should be attribute in xml base encoding="XXX"
            return DeserializeData(xml);
        }
        public static string ReadXmlWithCorrectEncoding(string fileName)
        {
            // Kodowania stron kodowych (np. windows-1250) wymagają w .NET rejestracji dostawcy
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // Otwarcie pliku do odczytu
            using (StreamReader sr = new StreamReader(fileName, Encoding.Default, true))
            {
                // Odczyt pierwszej linii, która zazwyczaj zawiera deklarację XML
                string firstLine = sr.ReadLine();

                // Only the first line is checked, and only a double-quoted value is recognized;
                // any other form falls through to the Windows-1252 read below.
                if (firstLine?.Contains("encoding=") == true)
                {
                    // Wyodrębnij kodowanie
                    var match = System.Text.RegularExpressions.Regex.Match(firstLine, "encoding=\"([^\"]+)\"");
                    if (match.Success)
                    {
                        // Once a name is found, the whole file is read a second time, from the
                        // start, with that encoding.
                        var encodingName = match.Groups[1].Value;
                        // An encoding name that is not known makes GetEncoding throw
                        // ArgumentException.
                        Encoding encoding = Encoding.GetEncoding(encodingName);

                        // Wczytaj cały plik z odpowiednim kodowaniem
                        return System.IO.File.ReadAllText(fileName, encoding);
                    }
                }
            }

            // Jeżeli kodowanie nie zostało znalezione, zwróć z domyślnym kodowaniem Windows-1252
            return System.IO.File.ReadAllText(fileName, Encoding.GetEncoding("Windows-1252"));
        }
    }
}
