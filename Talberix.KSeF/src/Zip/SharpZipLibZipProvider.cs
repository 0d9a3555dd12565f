/*
 * Implements IZipProvider with SharpZipLib. The path and stream overloads of GetFileContents open
 * a ZipFile in a using block and pass it to the ZipFile overload, so the archive is disposed once
 * all entries are read. Unlike ChilkatZipProvider, this provider keeps entries that pass IsJson as
 * well as XML ones. CreateZip builds the archive in a MemoryStream and writes to disk only on
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Talberix.KSeF.Communication.Sessions;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Zip
{
    public class SharpZipLibZipProvider : IZipProvider
    {
        public List<string> GetFiles(string zipFilename)
        {
            List<string> outList = new List<string>();

            using (var zip = new ZipFile(zipFilename))
            {
                foreach (var entry in zip)
                {
                    // Enumerating a ZipFile yields untyped objects, so each one is cast to
                    // ZipEntry; anything that is not an entry is skipped, as are directories.
                    var zip_entry = entry as ZipEntry;


                    if (zip_entry != null)
                        if (!zip_entry.IsDirectory)
                        {
                            outList.Add(zip_entry.Name);
                        }
                }
            }

            return outList;
        }

        public Dictionary<string, FileMetadata> GetFileContents(string zipFilename)
        {
            using (var zip = new ZipFile(zipFilename))
            {
                return GetFileContents(zip);
            }
        }

        public Dictionary<string, FileMetadata> GetFileContents(Stream stream)
        {
            using (var zip = new ZipFile(stream))
            {
                return GetFileContents(zip);
            }
        }

        /// <summary>
        /// This overload is public so a caller holding an open ZipFile can reuse it; it does not
        /// dispose the ZipFile, so the caller must.
        /// </summary>
        public Dictionary<string, FileMetadata> GetFileContents(ZipFile zipFile)
        {
            var outContents = new Dictionary<string, FileMetadata>();
            
            foreach (var entry in zipFile)
            {
                var zip_entry = entry as ZipEntry;


                if (zip_entry != null)
                    if (!zip_entry.IsDirectory)
                    {
                        using (var zipStream = zipFile.GetInputStream(zip_entry))
                        {
                            // Each entry is read as UTF-8 text. Entries that are neither XML nor
                            // JSON are left out silently, and a repeated entry name makes
                            // Dictionary.Add throw.
                            using (StreamReader sr = new StreamReader(zipStream, Encoding.UTF8))
                            {
                                string XmlData = sr.ReadToEnd();
                                if (XmlData.IsXml() || XmlData.IsJson())
                                {
                                    outContents.Add(zip_entry.Name, FileMetadata.GetMetaData(XmlData, true));
                                }
                            }
                        }
                    }
            }

            return outContents;
        }

        public byte[] CreateZip(Dictionary<string, FileMetadata> invoices, string zipPath, bool saveToDisk = false)
        {
            if (invoices == null) 
                throw new ArgumentNullException(nameof(invoices));

            using (var ms = new MemoryStream())
            {
                using (var zipOutputStream = new ZipOutputStream(ms))
                {
                    // Level 9 is the strongest Deflate compression, trading speed for a smaller
                    // archive.
                    zipOutputStream.SetLevel(9); 

                    foreach (var invoice in invoices)
                    {
                        string entryName = invoice.Key ?? "document.xml";
                        
                        byte[] contentBytes = invoice.Value.BytesContent;
                        
                        ZipEntry newEntry = new ZipEntry(entryName);
                        // Entries are stamped with the local current time, so calls at different
                        // times can produce different bytes for the same input.
                        newEntry.DateTime = DateTime.Now;
                        // The uncompressed length is declared before PutNextEntry, taken from the
                        // same byte array that is written next.
                        newEntry.Size = contentBytes.Length;
                        
                        zipOutputStream.PutNextEntry(newEntry);

                        zipOutputStream.Write(contentBytes, 0, contentBytes.Length);
                        
                        zipOutputStream.CloseEntry();
                    }

                    // Close writes the archive's central directory, which must be in ms before
                    // ToArray. Setting IsStreamOwner to false keeps that Close from also closing
                    // ms.
                    zipOutputStream.IsStreamOwner = false;
                    zipOutputStream.Close();
                }

                var resultBytes = ms.ToArray();

                // Here zipPath is used only for this optional save, and an empty path skips it
                // even when saveToDisk is true.
                if (saveToDisk && !string.IsNullOrEmpty(zipPath))
                {
                    File.WriteAllBytes(zipPath, resultBytes);
                }

                return resultBytes;
            }
        }
    }
}
