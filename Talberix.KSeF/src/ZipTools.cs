/*
 * Turns invoice archives into KsefInvoiceContainer objects and splits large archive files into
 * byte-range parts. Reading goes through an IZipProvider, which is ChilkatZipProvider unless
 * another one is passed in or assigned, and which returns entry contents keyed by entry name. Each
 * XML entry is parsed as a Faktura, then wrapped with its raw text and a reference number taken
 * from the entry name. When an OnlineSession was supplied and PDFs are requested, the invoice also
 * gets PDF bytes from that session. The session is set only at construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Zip;

namespace Talberix.KSeF
{
    public class ZipTools
    {
        private IZipProvider _zipProvider;
        private OnlineSession _onlineSession;

        /// <summary>
        /// Leaves both the provider and the session null. ZipProvider then falls back to Chilkat on
        /// first use, and PDFs are never fetched because the session cannot be set later.
        /// </summary>
        public ZipTools()
        {
            
        }
        
        public ZipTools(IZipProvider zipProvider, OnlineSession session = null)
        {
            _zipProvider = zipProvider;
            _onlineSession = session;
        }

        /// <summary>
        /// The provider is created lazily, so the parameterless constructor still works; assigning
        /// null makes the next read create a new ChilkatZipProvider.
        /// </summary>
        public IZipProvider ZipProvider
        {
            get
            {
                if (_zipProvider == null)
                {
                    _zipProvider = new ChilkatZipProvider();
                }

                return _zipProvider;
            }
            set
            {
                _zipProvider = value;
            }
        }

        /// <summary>
        /// Returns only the invoice list. GetInvoicesZipContent does the same work and also returns
        /// the metadata file's content.
        /// </summary>
        public List<Communication.Invoice.KsefInvoiceContainer> UnzippedInvoicesList_OBSOLETE(Stream stream, string sourceEnvironmentUrl, bool _generatePdf = false, bool linkOnly = false)
        {
            var outList = new List<Communication.Invoice.KsefInvoiceContainer>();

            try
            {
                var filesContentsDict = ZipProvider.GetFileContents(stream);

                // A null dictionary from the provider, for example from a null stream or an
                // archive that could not be opened, gives an empty list rather than an error.
                if (filesContentsDict != null)
                {
                    foreach (var fileContents in filesContentsDict)
                    {
                        if (fileContents.Value.IsXml())
                        {
                            
                            // The parsed invoice only decides whether the entry is included; the
                            // container keeps the raw XML text, not this object. An exception from
                            // parsing leaves the method, and the invoices gathered so far are
                            // lost.
                            var invoiceFA = Faktura.LoadFromXml(System.Text.Encoding.UTF8.GetString(fileContents.Value?.BytesContent));
                            if (invoiceFA != null)
                            {
                                // referenceNumber is the entry name with every ".xml" removed:
                                // "ABC-123.xml" becomes "ABC-123", and "a.xml.xml" becomes "a".
                                var singleInvoice = new Communication.Invoice.KsefInvoiceContainer(sourceEnvironmentUrl)
                                {
                                    Content = System.Text.Encoding.UTF8.GetString(fileContents.Value?.BytesContent),
                                    referenceNumber = fileContents.Key.Replace(".xml", "")
                                };

                                singleInvoice.PrepareQrCodeData(sourceEnvironmentUrl);

                                // PDFs need both the flag and a session. Any failure while
                                // fetching or decoding the PDF is swallowed, so the invoice is
                                // still added, only without PdfBytes.
                                if (_generatePdf && _onlineSession != null)
                                {
                                    try
                                    {
                                        if (_onlineSession?.TraceListener != null)
                                        {
                                            _onlineSession.TraceListener.Trace(
                                            $"Pobieram PDF dla faktury z ZIP {singleInvoice.referenceNumber}",
                                            Communication.OutputCategory.Details);
                                        }

                                        var pdf = _onlineSession.InvoiceOfflineGenerate(singleInvoice, linkOnly);

                                        // PdfContent is Base64 text; an empty or missing value
                                        // leaves PdfBytes unset.
                                        if (!string.IsNullOrEmpty(pdf?.PdfContent))
                                        {
                                            singleInvoice.PdfBytes = Convert.FromBase64String(pdf.PdfContent);
                                        }
                                    }
                                    catch { }
                                }

                                outList.Add(
                                    singleInvoice);
                            }

                        }
                        
                    }
                }
            }
            catch 
            {
                // Rethrows the original exception unchanged, so callers see provider, parsing and
                // I/O failures as they were raised.
                throw;
            }
            return outList;
        }

        public InvoicesZipContent GetInvoicesZipContent(Stream stream, string sourceEnvironmentUrl, bool _generatePdf = false, bool linkOnly = false)
        {
            var outData = new InvoicesZipContent();

            try
            {
                var filesContentsDict = ZipProvider.GetFileContents(stream);

                if (filesContentsDict != null)
                {
                    foreach (var fileContents in filesContentsDict)
                    {
                        // The metadata file is recognised only by this exact root-level entry
                        // name. It reaches this loop only if the provider kept it:
                        // SharpZipLibZipProvider keeps entries passing IsJson, while
                        // ChilkatZipProvider keeps only XML entries, which leaves MetadataResponse
                        // null.
                        if (fileContents.Key == "_metadata.json")
                        {
                            try
                            {
                                var metadatas = System.Text.Encoding.UTF8.GetString(fileContents.Value.BytesContent);

                                if (metadatas.IsJson())
                                {
                                    // A malformed metadata file is ignored and MetadataResponse
                                    // stays null, but the invoices are still read.
                                    outData.MetadataResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Communication.QueryInvoicesMetadataResponse>(metadatas);
                                }
                            }
                            catch { }


                        }
                        else
                        {
                            // From here the steps match UnzippedInvoicesList_OBSOLETE, except that
                            // each invoice goes into outData.Invoices.
                            if (fileContents.Value.IsXml())
                            {

                                var invoiceFA = Faktura.LoadFromXml(System.Text.Encoding.UTF8.GetString(fileContents.Value?.BytesContent));
                                if (invoiceFA != null)
                                {
                                    var singleInvoice = new Communication.Invoice.KsefInvoiceContainer(sourceEnvironmentUrl)
                                    {
                                        Content = System.Text.Encoding.UTF8.GetString(fileContents.Value?.BytesContent),
                                        referenceNumber = fileContents.Key.Replace(".xml", "")
                                    };

                                    singleInvoice.PrepareQrCodeData(sourceEnvironmentUrl);

                                    if (_generatePdf && _onlineSession != null)
                                    {
                                        try
                                        {
                                            if (_onlineSession?.TraceListener != null)
                                            {
                                                _onlineSession.TraceListener.Trace(
                                                $"Pobieram PDF dla faktury z ZIP {singleInvoice.referenceNumber}",
                                                Communication.OutputCategory.Details);
                                            }

                                            var pdf = _onlineSession.InvoiceOfflineGenerate(singleInvoice, linkOnly);

                                            if (!string.IsNullOrEmpty(pdf?.PdfContent))
                                            {
                                                singleInvoice.PdfBytes = Convert.FromBase64String(pdf.PdfContent);
                                            }
                                        }
                                        catch { }
                                    }

                                    outData.Invoices.Add(
                                        singleInvoice);
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return outData;
        }



        /// <summary>
        /// Opens the archive file and reuses the stream-based reader with PDF generation off; the
        /// file stream is closed once the list is built.
        /// </summary>
        public List<Communication.Invoice.KsefInvoiceContainer> UnzippedInvoicesList(string zipFilename, string sourceEnvironmentUrl)
        {
            try
            {
                // FileMode.Open throws if the file does not exist.
                using (var _sourceStream = new FileStream(zipFilename, FileMode.Open))
                {
                    return UnzippedInvoicesList_OBSOLETE(_sourceStream, sourceEnvironmentUrl);
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Cuts a file into consecutive byte ranges of at most maxPartSizeBytes each. The parts are
        /// not archives on their own; joining them in order rebuilds the original file.
        /// </summary>
        public List<string> SplitZipFile(string zipFilePath, long maxPartSizeBytes, string outputDirectory = null)
        {
            if (string.IsNullOrEmpty(zipFilePath))
            {
                throw new ArgumentException("Ścieżka do pliku ZIP nie może być pusta.", nameof(zipFilePath));
            }

            if (maxPartSizeBytes <= 0)
            {
                throw new ArgumentException("Maksymalny rozmiar części musi być większy od zera.", nameof(maxPartSizeBytes));
            }

            if (!File.Exists(zipFilePath))
            {
                throw new FileNotFoundException($"Nie znaleziono pliku ZIP: {zipFilePath}", zipFilePath);
            }

            if (string.IsNullOrEmpty(outputDirectory))
            {
                // Without an output directory the parts go next to the source file. For a bare
                // file name GetDirectoryName returns an empty string, and Path.Combine then gives
                // paths relative to the current directory.
                outputDirectory = Path.GetDirectoryName(zipFilePath);
            }
            else if (!Directory.Exists(outputDirectory))
            {
                Directory.CreateDirectory(outputDirectory);
            }

            var fileInfo = new FileInfo(zipFilePath);

            // A file that already fits is returned as its only path, and nothing is written.
            if (fileInfo.Length <= maxPartSizeBytes)
            {
                return new List<string> { zipFilePath };
            }

            string baseName = Path.GetFileNameWithoutExtension(zipFilePath);
            string extension = Path.GetExtension(zipFilePath);

            var partPaths = new List<string>();

            using (var sourceStream = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read))
            {
                byte[] buffer = new byte[8192];
                int partNumber = 1;
                long remaining = fileInfo.Length;

                while (remaining > 0)
                {
                    // Parts are numbered from 001 and keep the original extension, so invoices.zip
                    // gives invoices.part001.zip, invoices.part002.zip and so on. FileMode.Create
                    // overwrites any existing files with those names.
                    string partName = string.Format("{0}.part{1:D3}{2}", baseName, partNumber, extension);
                    string partPath = Path.Combine(outputDirectory, partName);

                    using (var partStream = new FileStream(partPath, FileMode.Create, FileAccess.Write))
                    {
                        long written = 0;

                        while (written < maxPartSizeBytes && remaining > 0)
                        {
                            // Each read is limited by the buffer, the space left in this part and
                            // the bytes left in the file. For example, a 20,000-byte file with a
                            // 10,000-byte limit reads 8,192 then 1,808 bytes for part 001, and the
                            // same for part 002.
                            int toRead = (int)Math.Min(buffer.Length, Math.Min(maxPartSizeBytes - written, remaining));
                            int read = sourceStream.Read(buffer, 0, toRead);

                            // Read returns 0 at the end of the stream, which closes the current
                            // part at that point.
                            if (read == 0)
                            {
                                break;
                            }

                            partStream.Write(buffer, 0, read);
                            written += read;
                            remaining -= read;
                        }
                    }

                    partPaths.Add(partPath);
                    partNumber++;
                }
            }

            return partPaths;
        }
        
    }
}
