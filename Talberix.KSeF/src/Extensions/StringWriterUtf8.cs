/*
 * Reports UTF-8 as its encoding, so XML written into it declares utf-8 instead of utf-16.
 */
namespace Talberix.KSeF.Extensions
{
    using System.IO;
    using System.Text;

    public class StringWriterUtf8 : StringWriter
    {
        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}
