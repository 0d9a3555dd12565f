namespace Talberix.KSeF.Base
{
    using System;
    using System.IO;
    using Talberix.KSeF.Communication;
    using Talberix.KSeF.Interfaces;

    /// <summary>
    /// klasa do obsługi plików i katalogów.
    /// </summary>
    public class DirectoryHelper
    {
        /// <summary>
        /// Tworzy katalogi wg ścieżki, jeżeli nie istnieją.
        /// </summary>
        /// <param name="path">Ścieżka do sprawdzenia.</param>
        /// <param name="traceListener">TraceListener do logów.</param>
        public static void CreateDirsIfNotExists(string path, ITraceListener traceListener = null)
        {
            // Null or empty is a silent no-op; there is nothing to log.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            // Podziel ścieżkę na części
            string[] parts = path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            string currentPath;
            int startIndex;

            // Obsługa ścieżek UNC
            if (path.StartsWith("\\\\") && parts.Length >= 2)
            {
                // Ścieżka UNC: \\serwer\udział\...
                currentPath = $@"\\{parts[0]}\{parts[1]}\";
                startIndex = 2;
            }
            else
            {
                // Ścieżka lokalna: C:\... albo /home/... (poza Windows zaczyna się od separatora)
                currentPath = (path.StartsWith("/") ? "/" : "") + parts[0] + Path.DirectorySeparatorChar;
                startIndex = 1;
            }

            try
            {
                // Iteruj przez pozostałe części ścieżki
                for (int i = startIndex; i < parts.Length; i++)
                {
                    // Builds the path one level at a time, e.g. "C:\a\" then "C:\a\b\", creating
                    // each missing level in order.
                    currentPath += parts[i] + Path.DirectorySeparatorChar;

                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logowanie błędu
                traceListener?.Trace($"Błąd podczas tworzenia katalogów: {ex.Message}", OutputCategory.InternalError);
            }
        }
    }
}
