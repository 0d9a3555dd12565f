using System;
using System.IO;
using System.Linq;

namespace Talberix.KSeF.Extensions
{
    public static class FilePathExtensions
    {
        /// <summary>
        /// Joins with a backslash and does not normalise the result, so "a\\..\\b" is kept as it
        /// is.
        /// </summary>
        public static string AbsolutePath(this string path, string basePath = null)
        {
            if (IsAbsolutePath(path))
            {
                return path;
            }

            if (string.IsNullOrEmpty(basePath))
            {
                basePath = Directory.GetCurrentDirectory(); // Default to current directory
            }

            return basePath + "\\" + path;
        }

        public static string RelativePath(this string path, string basePath = null)
        {
            if (IsAbsolutePath(path))
            {
                if (string.IsNullOrEmpty(basePath))
                {
                    basePath = Directory.GetCurrentDirectory(); // Default to current directory
                }

                // Get the relative path by removing the base path part
                return path.Replace(basePath + "\\", "");
            }
            return path;
        }

        public static bool IsAbsolutePath(this string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            // Check if the path starts with a drive letter (like C:\) or network path (\\)
            if (path.StartsWith(@"\") || path.StartsWith(@"/") || path.Contains(@":\"))
            {
                return true;
            }
            return false;
        }
    }
}
