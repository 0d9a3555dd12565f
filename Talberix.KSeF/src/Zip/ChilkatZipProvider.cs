/*
 * Implements IZipProvider with the Chilkat library. CreateZip builds an archive in memory from
 * named contents. GetFileContents returns the XML entries of an archive file or stream as
 * FileMetadata keyed by entry name. GetFiles lists entry names. Each call creates its own
 * Chilkat.Zip, so calls share no state, and when Chilkat cannot create or open an archive the
 * method returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talberix.KSeF.Communication.Sessions;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Zip
{
    public class ChilkatZipProvider : IZipProvider
    {
        public byte[] CreateZip(Dictionary<string, FileMetadata> invoices, string zipPath, bool saveToDisk = false)
        {
            Chilkat.Zip zip = new Chilkat.Zip();

            // NewZip must succeed before any entry is added; if it fails the method returns null.
            // zipPath names the new archive and, when saveToDisk is true, is also the file
            // written.
            if (zip.NewZip(zipPath))
            {


                // Each value's bytes are decoded as UTF-8 text and appended with the utf-8
                // charset; the dictionary key becomes the entry name inside the archive.
                foreach (var invoice in invoices)
                    zip.AppendString2(invoice.Key, System.Text.Encoding.UTF8.GetString(invoice.Value.BytesContent),
                        "utf-8");

                // The archive is built in memory, so the optional disk write below saves a copy of
                // the same bytes.
                var bytes = zip.WriteToMemory();

                if (saveToDisk)
                {
                    File.WriteAllBytes(zipPath, bytes);
                }

                return bytes;
            }

            return null;
        }

        public Dictionary<string, FileMetadata> GetFileContents(string zipFilename)
        {
            Chilkat.Zip zip = new Chilkat.Zip();

            var outDict = new Dictionary<string, FileMetadata>();

            // The whole archive is read into memory first, so a missing file throws from
            // File.ReadAllBytes instead of returning null.
            byte[] buf = File.ReadAllBytes(zipFilename);
            if (zip.OpenFromByteData(buf))
            {
                Chilkat.ZipEntry entry;

                int i;
                for (i = 0; i < zip.NumEntries; i++)
                {
                    entry = zip.GetEntryByIndex(i);

                    if (!entry.IsDirectory)
                    {
                        string XmlData = entry.UnzipToString(0, "utf-8");

                        // Only entries passing IsXml are kept, while SharpZipLibZipProvider also
                        // keeps JSON entries. Dictionary.Add throws if two entries share a file
                        // name.
                        if (XmlData.IsXml())
                        {
                            outDict.Add(entry.FileName, FileMetadata.GetMetaData(XmlData, true));
                        }
                    }


                }

                return outDict;
            }

            // Null means Chilkat could not open the archive; an archive with no XML entries gives
            // an empty dictionary instead.
            return null;
        }

        public Dictionary<string, FileMetadata> GetFileContents(Stream stream)
        {
            if (stream == null)
            {
                return null;
            }

            Chilkat.Zip zip = new Chilkat.Zip();

            var outDict = new Dictionary<string, FileMetadata>();

            byte[] buf;
            // The stream is copied from its current position to the end, because Chilkat opens the
            // archive from a byte array here.
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                buf = memoryStream.ToArray();
            }

            if (zip.OpenFromByteData(buf))
            {
                Chilkat.ZipEntry entry;

                int i;
                for (i = 0; i < zip.NumEntries; i++)
                {
                    entry = zip.GetEntryByIndex(i);

                    if (!entry.IsDirectory)
                    {
                        string XmlData = entry.UnzipToString(0, "utf-8");

                        if (XmlData.IsXml())
                        {
                            outDict.Add(entry.FileName, FileMetadata.GetMetaData(XmlData, true));
                        }
                    }
                }

                return outDict;
            }

            return null;
        }

        /// <summary>
        /// Lists every non-directory entry name without reading any content, so non-XML files
        /// appear here even though GetFileContents skips them.
        /// </summary>
        public List<string> GetFiles(string zipFilename)
        {
            Chilkat.Zip zip = new Chilkat.Zip();

            var outList = new List<string>();

            byte[] buf = File.ReadAllBytes(zipFilename);
            if (zip.OpenFromByteData(buf))
            {
                Chilkat.ZipEntry entry;

                int i;
                for (i = 0; i < zip.NumEntries; i++)
                {
                    entry = zip.GetEntryByIndex(i);

                    if (!entry.IsDirectory)
                    {
                        outList.Add(entry.FileName);
                    }
                }

                return outList;
            }

            return null;
        }
    }
}
