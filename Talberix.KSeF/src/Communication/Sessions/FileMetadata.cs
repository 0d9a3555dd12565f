namespace Talberix.KSeF.Communication.Sessions
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Klasa zawierająca informację o rozmiarze i wartości skótu SHA pliku.
    /// </summary>
    public class FileMetadata
    {
        /// <summary>
        /// Base64 form of the 32-byte SHA-256 digest, always 44 characters.
        /// </summary>
        public string HashSHA { get; set; }

        public long FileSize { get; set; }

        /// <summary>
        /// Null unless includeContent was true.
        /// </summary>
        public byte[] BytesContent { get; set; }

        /// <summary>
        /// Pobiera metadane pliku.
        /// </summary>
        /// <param name="file">Dane pliku.</param>
        /// <param name="includeContent">Czy ma zostać załączona zawartość pliku?.</param>
        /// <returns>Metadane pliku.</returns>
        public static FileMetadata GetMetaData(byte[] file, bool includeContent = false)
        {
            // Hashes the whole array in memory; a null array fails in ComputeHash before anything
            // is built.
            string hashBase64 = string.Empty;
            int fileSize;

            using (SHA256 sha256 = SHA256.Create())
            {
                hashBase64 = Convert.ToBase64String(sha256.ComputeHash(file));
            }

            fileSize = file.Length;

            var wynik = new FileMetadata
            {
                FileSize = fileSize,
                HashSHA = hashBase64,
            };

            if (includeContent)
            {
                // Holds the caller's own array, so later changes to it show up here too.
                wynik.BytesContent = file;
            }

            return wynik;
        }

        /// <summary>
        /// Pobiera metadane pliku na podstawie ścieżki dostępu.
        /// </summary>
        /// <param name="filePath">Ścieżka dostępu do pliku.</param>
        /// <param name="includeContent">Czy umieścić zawartość pliku w odpowiedzi?.</param>
        /// <returns>Metadane pliku.</returns>
        public static FileMetadata GetMetaDataPath(string filePath, bool includeContent = false)
        {
            // Read-only open; a missing file throws from the FileStream constructor and is not
            // caught. The stream is disposed after the stream overload returns, so no content is
            // lost: that overload copies into its own buffer.
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                return GetMetaData(stream, includeContent);
            }
        }

        /// <summary>
        /// Pobiera metadane stringu.
        /// </summary>
        /// <param name="fileContent">String.</param>
        /// <param name="includeContent">Czy dołączyć całą zawartość?.</param>
        /// <returns>Metadane dotyczące pliku.</returns>
        public static FileMetadata GetMetaData(string fileContent, bool includeContent = false)
        {
            return GetMetaData(Encoding.UTF8.GetBytes(fileContent), includeContent);
        }

        /// <summary>
        /// Pobiera metadane pliku.
        /// </summary>
        /// <param name="fileStream">Strumień zawierający plik.</param>
        /// <param name="includeContent">Czy ma zostać załączona zawartość pliku?.</param>
        /// <returns>Metadane pliku.</returns>
        public static FileMetadata GetMetaData(Stream fileStream, bool includeContent = false)
        {
            // Checked before CanSeek is touched so a null fails with an argument error.
            if (fileStream == null)
            {
                throw new ArgumentNullException();
            }

            long originalPosition = 0;
            bool streamWasSeekable = false;

            // Sprawdź czy strumień obsługuje pozycjonowanie
            if (fileStream.CanSeek)
            {
                // Saves the caller's position and rewinds, so the hash always covers the whole
                // stream even if it was partly read; the position is restored below.
                originalPosition = fileStream.Position;
                fileStream.Position = 0;
                streamWasSeekable = true;
            }

            // For a non-seekable stream the size starts at zero and is counted up as bytes are
            // read; the result then covers only the bytes left in the stream.
            var fileSize = fileStream.CanSeek ? fileStream.Length : 0;
            byte[] fileContent = null;

            // Jeśli potrzebujemy zawartości, inicjalizuj MemoryStream
            MemoryStream memoryStream = includeContent ? new MemoryStream() : null;

            string hashBase64;

            // Obliczanie hash SHA256 w trybie streamingu
            using (SHA256 sha256 = SHA256.Create())
            {
                // 81920 bytes stays just below the 85000-byte large object heap threshold, so the
                // buffer is not placed on that heap.
                byte[] buffer = new byte[81920]; // 80KB bufor
                int bytesRead;

                // An empty stream gives no loop passes; the final block still produces the SHA-256
                // of zero bytes.
                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Aktualizuj hash z kolejną porcją danych
                    sha256.TransformBlock(buffer, 0, bytesRead, null, 0);

                    // Jeśli potrzebujemy zawartości, zapisz ją
                    if (memoryStream != null)
                    {
                        memoryStream.Write(buffer, 0, bytesRead);
                    }

                    // Dla strumieni nie obsługujących Length, uaktualniaj rozmiar podczas odczytu
                    if (!fileStream.CanSeek)
                    {
                        fileSize += bytesRead;
                    }
                }

                // Finalizuj obliczanie hash
                sha256.TransformFinalBlock(new byte[0], 0, 0);
                // Hash is only valid after TransformFinalBlock; reading it earlier throws.
                hashBase64 = Convert.ToBase64String(sha256.Hash);
            }

            // Pobierz całą zawartość jeśli była potrzebna
            if (memoryStream != null)
            {
                fileContent = memoryStream.ToArray();
                memoryStream.Dispose();
            }

            // Przywróć oryginalną pozycję strumienia jeśli obsługuje pozycjonowanie
            if (streamWasSeekable)
            {
                // Not reached when a read throws, so an exception leaves the stream at the point
                // where reading stopped.
                fileStream.Position = originalPosition;
            }

            return new FileMetadata
            {
                FileSize = fileSize,
                HashSHA = hashBase64,
                BytesContent = includeContent ? fileContent : null,
            };
        }
    }
}
