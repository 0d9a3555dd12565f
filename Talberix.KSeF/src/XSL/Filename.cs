/*
 * Wraps a file name or path string in its own type; ToString returns the stored text unchanged.
 */
using System.IO;

namespace Talberix.KSeF.XSL
{
    public class Filename
    {
        private string _path;

        public Filename(string filename)
        {
            _path = filename;
        }

        public string FileOrPath { get => _path; set => _path = value; }

        /// <summary>
        /// Static factory that does the same as the constructor.
        /// </summary>
        public static Filename Path(string filename)
        {
            return new Filename(filename);
        }

        public override string ToString()
        {
            return FileOrPath;
        }
    }
}
