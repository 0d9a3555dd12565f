// Stand-in for Chilkat.Zip: only the members Zip/ChilkatZipProvider.cs uses; the archive is held in memory.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Chilkat
{
    public class Zip
    {
        readonly List<ZipEntry> entries = new List<ZipEntry>();

        public int NumEntries => entries.Count;

        /// <summary>
        /// Starts an empty archive; the name is not used, since nothing here writes to disk.
        /// </summary>
        public bool NewZip(string zipPath)
        {
            entries.Clear();
            return true;
        }

        public ZipEntry AppendString2(string fileName, string content, string charset)
        {
            var entry = new ZipEntry(fileName, Encoding.GetEncoding(charset).GetBytes(content));
            entries.Add(entry);
            return entry;
        }

        public byte[] WriteToMemory()
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
                {
                    foreach (ZipEntry entry in entries)
                    {
                        using (Stream stream = archive.CreateEntry(entry.FileName).Open())
                            stream.Write(entry.Data, 0, entry.Data.Length);
                    }
                }
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Reads every entry into memory; returns false when the bytes are not a readable ZIP.
        /// </summary>
        public bool OpenFromByteData(byte[] data)
        {
            entries.Clear();
            try
            {
                using (var archive = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry archiveEntry in archive.Entries)
                    {
                        using (Stream stream = archiveEntry.Open())
                        using (var content = new MemoryStream())
                        {
                            stream.CopyTo(content);
                            entries.Add(new ZipEntry(archiveEntry.FullName, content.ToArray()));
                        }
                    }
                }
                return true;
            }
            catch (InvalidDataException)
            {
                entries.Clear();
                return false;
            }
        }

        public ZipEntry GetEntryByIndex(int index) => index >= 0 && index < entries.Count ? entries[index] : null;
    }
}
