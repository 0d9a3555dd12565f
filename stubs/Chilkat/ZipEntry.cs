// Stand-in for Chilkat.ZipEntry: only the members Zip/ChilkatZipProvider.cs uses.
using System.IO;
using System.Text;

namespace Chilkat
{
    public class ZipEntry
    {
        internal ZipEntry(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }

        internal byte[] Data { get; }

        public string FileName { get; }

        public bool IsDirectory => FileName.EndsWith("/") || FileName.EndsWith("\\");

        /// <summary>
        /// lineEndingBehavior: 0 leaves line endings as they are, 1 converts them to LF, 2 to CRLF.
        /// A byte order mark, if present, decides the encoding instead of srcCharset.
        /// </summary>
        public string UnzipToString(int lineEndingBehavior, string srcCharset)
        {
            string text;
            using (var reader = new StreamReader(new MemoryStream(Data), Encoding.GetEncoding(srcCharset), true))
                text = reader.ReadToEnd();
            if (lineEndingBehavior == 0)
                return text;
            text = text.Replace("\r\n", "\n");
            return lineEndingBehavior == 2 ? text.Replace("\n", "\r\n") : text;
        }
    }
}
