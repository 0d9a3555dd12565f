/*
 * Packs invoices into a zip, splits and encrypts it, and drives the batch session calls of the
 * KSeF API on top of the OnlineSession request and token handling. Invoices go into InvoicesList
 * through AddInvoice or AddInvoiceFile. The zip is built lazily into _zipBytes by ZipProvider.
 * BatchSessionOpen then splits those bytes, encrypts each part and declares sizes and hashes in
 * the open request. BatchSessionOpen must run before BatchSessionUploadInternal, since it fills
 * PartListEncrypted and both read the same SessionSymmetricKeyInfo; closing and UPO download come
 * after. The V1 methods form a separate path that slices ZipBytes by ZipPartMaxSize and encrypts
 * each slice with SymmetricHelper, while per-part headers enter the shared RequestHeaders for one
 * request only.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using Talberix.KSeF.Communication.Batch;
using Talberix.KSeF.Communication.Common;
using Talberix.KSeF.Communication.Enums;
using Talberix.KSeF.Communication.Sessions;
using Talberix.KSeF.Crypt;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Interfaces;
using Talberix.KSeF.Zip;

namespace Talberix.KSeF.Communication
{
    public class BatchSesssion : OnlineSession
    {
        public BatchSesssion()
        {

        }

        public BatchSesssion(KsefEnvironment env) : base(env)
        {

        }

        /// <summary>
        /// Dodatkowo kopiuje do obiektu ustawienia wskazanej OnlineSession
        /// </summary>
        /// <param name="onlineSession"></param>
        public BatchSesssion(OnlineSession onlineSession) : this()
        {
            // Takes over the environment, authentication data, session identifier, proxy settings
            // and the symmetric key with its IV, so the batch session works with the same
            // connection and encryption settings as the given online session.
            _environmentUrl = onlineSession.EnvironmentUrl;
            Encoding = onlineSession.Encoding;
            TempFolder = onlineSession.TempFolder;
            TraceListener = onlineSession.TraceListener;
            VerboseMode = onlineSession.VerboseMode;
            WebResponses = onlineSession.WebResponses;
            AuthDataContainer = onlineSession.AuthDataContainer;
            SessionIdentifier = onlineSession.SessionIdentifier;
            SecurityProtocol = onlineSession.SecurityProtocol;
            OpeningWaitingRetriesLimit = onlineSession.OpeningWaitingRetriesLimit;
            OpeningWaitingRetriesDelay = onlineSession.OpeningWaitingRetriesDelay;
            LogCommunicationEvents = onlineSession.LogCommunicationEvents;
            ContextVatNum = onlineSession.ContextVatNum;
            UseProxy = onlineSession.UseProxy;
            ProxyUrl = onlineSession.ProxyUrl;
            ProxyRealTargetUrlHeader = onlineSession.ProxyRealTargetUrlHeader;
            CustomXadesService = onlineSession.CustomXadesService;
            SymmetricKey = onlineSession.SymmetricKey;
            CurrentIV = onlineSession.CurrentIV;
        }

        #region Fields
        Dictionary<string, FileMetadata> _invoicesList = null;
        IZipProvider _zipProvider = null;
        string _zipFilename = null;
        string _sessionName = null;
        /// <summary>
        /// Cache of the built or loaded zip; the ZipFilename setter clears it, and
        /// PrepareZipFromInvoicesList overwrites it on every call.
        /// </summary>
        byte[] _zipBytes = null;
        SymmetricHelper _symmetricHelper = null;
        /// <summary>
        /// Key info shared by BatchSessionOpenInternal and BatchSessionUploadInternal;
        /// GenerateSymmetricKeyInfo fills it.
        /// </summary>
        SymmetricKeyInfo _sessionSymmetricKeyInfo = null;

        /// <summary>
        /// Default chunk size in bytes, roughly 50 MiB, used by GetFilePart for the older upload
        /// path and by BatchSessionOpen (which never goes above 100 MiB).
        /// </summary>
        int zipPartMaxSize = 52428792;
        #endregion

        #region Properties
        /// <summary>
        /// Listę faktur ze ścieżką dostępu do pliku z zawartością, dzięki czemu pakujemy w locie.
        /// </summary>
        public Dictionary<string, FileMetadata> InvoicesList
        {
            get
            {
                // Created on first read, so AddInvoice and AddInvoiceFile never meet a null list;
                // a null assigned through the setter is replaced by an empty list on the next
                // read.
                if (_invoicesList == null)
                    _invoicesList = new Dictionary<string, FileMetadata>();

                return _invoicesList;
            }
            set
            {
                _invoicesList = value;
            }
        }

        public IZipProvider ZipProvider
        {
            get
            {
                // Defaults to the SharpZipLib-based provider unless another one has been assigned.
                if (_zipProvider == null)
                    _zipProvider = new SharpZipLibZipProvider();

                return _zipProvider;
            }
            set
            {
                _zipProvider = value;
            }
        }

        public string ZipFilename
        {
            get
            {
                return _zipFilename;
            }
            set
            {
                _zipFilename = value;
                // Dropping the cached bytes makes the next ZipBytes read load this file, unless
                // InvoicesList has entries, which take priority.
                _zipBytes = null;
            }
        }

        /// <summary>
        /// Maksymalny rozmiar pojedynczej paczki podczas wyłącznie przesyłki plików.
        /// </summary>
        public int ZipPartMaxSize
        {
            get
            {
                return zipPartMaxSize;
            }
            set
            {
                zipPartMaxSize = value;
            }
        }

        public byte[] ZipBytes
        {
            get
            {
                // Built once and then cached: entries in InvoicesList win over ZipFilename, and
                // with neither available null is returned and the next read tries again.
                if (_zipBytes == null)
                {
                    // Jak mamy listę plików to pakujemy ją w locie.
                    if (InvoicesList != null && InvoicesList.Count > 0)
                    {
                        _zipBytes = PrepareZipFromInvoicesList();
                    }
                    else if (!string.IsNullOrEmpty(_zipFilename) && System.IO.File.Exists(_zipFilename))
                    {
                        _zipBytes = System.IO.File.ReadAllBytes(_zipFilename);
                    }
                }

                return _zipBytes;
            }
            set
            {
                _zipBytes = value;
            }
        }

        public byte[] ZipBytesEncrypted
        {
            get
            {
                // Checks the cached field rather than ZipBytes, so this stays null until the zip
                // has been built or assigned; each read encrypts the whole zip again.
                if (_zipBytes != null)
                {
                    return SymmetricHelper.Encrypt2Bytes(ZipBytes);
                }

                return null;
            }
        }

        public SymmetricHelper SymmetricHelper
        {
            get
            {
                // Built on first use from the current key and CurrentIV; assigning a helper
                // replaces it, and calling InitEncryption rebuilds it.
                if (_symmetricHelper == null)
                    _symmetricHelper = InitEncryption();

                return _symmetricHelper;
            }
            set
            {
                _symmetricHelper = value;
            }
        }

        /// <summary>
        /// Encrypted parts in upload order, set by BatchSessionOpen and read by
        /// BatchSessionUploadInternal; null until BatchSessionOpen has run.
        /// </summary>
        public List<byte[]> PartListEncrypted { get; private set; }

        public SymmetricKeyInfo SessionSymmetricKeyInfo
        {
            get
            {
                return _sessionSymmetricKeyInfo;
            }
            set
            {
                _sessionSymmetricKeyInfo = value;
            }
        }
        #endregion

        public SymmetricHelper InitEncryption()
        {
            // Uses the key and CurrentIV held at this moment, so they must be set, or copied from
            // an OnlineSession, before the first encryption.
            KeyParameters keyParam = new KeyParameters() { Key = this.symmetricKey, IV = this.CurrentIV };
            _symmetricHelper = new SymmetricHelper(keyParam);

            return _symmetricHelper;
        }

        public bool SaveZipFile(string filename)
        {
            // Writes only bytes already built or assigned and never builds the zip itself, so
            // before the first ZipBytes read it returns false.
            if (_zipBytes != null)
            {
                System.IO.File.WriteAllBytes(filename, _zipBytes);

                return true;
            }

            return false;
        }

        public void AddInvoiceFile(string filename, string content = null)
        {
            // Without content the file is read from disk; the filename string exactly as given
            // becomes the InvoicesList key, so adding the same name twice throws.
            if (string.IsNullOrEmpty(content) && System.IO.File.Exists(filename))
            {
                content = System.IO.File.ReadAllText(filename);
            }

            this.InvoicesList.Add(filename, FileMetadata.GetMetaData(content, true));
        }

        /// <summary>
        /// Only FA2.Faktura and Faktura are serialized; any other IFaktura is skipped without an
        /// error. InvoiceId() with ".xml" becomes the key (the file name in the zip), so a
        /// repeated id throws.
        /// </summary>
        public void AddInvoice(IFaktura faktura)
        {
            string txt = null;

            Talberix.KSeF.FA2.Faktura faktura2 = faktura as Talberix.KSeF.FA2.Faktura;
            if (faktura2 != null)
            {
                Talberix.KSeF.Extensions.SerializeDeserialize<Talberix.KSeF.FA2.Faktura> ser = new Talberix.KSeF.Extensions.SerializeDeserialize<Talberix.KSeF.FA2.Faktura>();
                txt = ser.SerializeData(faktura2);
            }
            else
            {
                Faktura faktura1 = faktura as Faktura;
                if (faktura1 != null)
                {
                    Talberix.KSeF.Extensions.SerializeDeserialize<Faktura> ser = new Talberix.KSeF.Extensions.SerializeDeserialize<Faktura>();
                    txt = ser.SerializeData(faktura1);
                }
            }

            if (!string.IsNullOrEmpty(txt))
            {
                this.InvoicesList.Add(faktura.InvoiceId() + ".xml", FileMetadata.GetMetaData(txt, true));
            }
        }

        private byte[] PrepareZipFromInvoicesList()
        {
            // Rebuilds the zip on each call and stores it in _zipBytes, so ZipBytes returns these
            // same bytes afterwards; BatchSessionOpen relies on this to hash exactly the bytes it
            // then splits.
            if (InvoicesList != null && InvoicesList.Count > 0)
            {
                _zipBytes = ZipProvider.CreateZip(InvoicesList, _sessionName);
            }
            else if (!string.IsNullOrEmpty(ZipFilename))
            {
                _zipBytes = System.IO.File.ReadAllBytes(ZipFilename);
            }

            return _zipBytes;
        }

        private byte[] GetBytesSubArray(byte[] bytes, int from, int to)
        {
            // The end index is inclusive: from 10 to 19 copies 10 bytes.
            byte[] newArray = new byte[to - from + 1];

            Array.Copy(bytes, from, newArray, 0, to - from + 1);

            return newArray;
        }

        /// <summary>
        /// Zwraca fragment pliku o podanym indeksie (indeks zaczyna się od 1 jak w nagłówkach)
        /// </summary>
        /// <param name="partNo"></param>
        /// <returns></returns>
        private byte[] GetFilePart(byte[] bytes, int partNo)
        {
            // partNo counts from 1. With the default 52428792-byte size and a 60000000-byte zip,
            // part 2 starts at 52428792 and count is min(52428792, 7571208) = 7571208, the
            // remainder.
            int from = (partNo - 1) * ZipPartMaxSize;
            int count = Math.Min(ZipPartMaxSize, bytes.Length - from);

            return GetBytesSubArray(bytes, from, from + count - 1);
        }

        /// <summary>
        /// Szyfruje i wysyła wskazaną część paczki
        /// </summary>
        /// <param name="method"></param>
        /// <param name="url"></param>
        /// <param name="clearBytes"></param>
        /// <param name="headers"></param>
        /// <param name="partNo"></param>
        /// <returns></returns>
        public WebCommunicationResponse V1UploadPackagePartWR(string method, string url, byte[] clearBytes, Dictionary<string, string> headers = null, int partNo = 1)
        {
            // The clear slice is encrypted on its own with SymmetricHelper, and those encrypted
            // bytes are both hashed and sent.
            byte[] partBytes = GetFilePart(clearBytes, partNo);
            byte[] encryptedBytes = this.SymmetricHelper.Encrypt2Bytes(partBytes);

            // A Content-SHA256 header declared at init is compared with the Base64 SHA-256 of the
            // encrypted part; a mismatch is only traced as an internal error and the part is still
            // sent.
            if (headers != null && headers.Where(h => h.Key == "Content-SHA256").Any())
            {
                string partHash = headers.Where(h => h.Key == "Content-SHA256").First().Value;
                string encryptedHash = OpenApiExtensions.ComputeSha256HashBase64(encryptedBytes);

                if (partHash != encryptedHash)
                {
                    TraceListener.Trace($"Skrót wysyłanej części {partNo} ({encryptedHash}) jest inny od wcześniej zadeklarowanego podczas inicjalizacji sesji", OutputCategory.InternalError);
                }
            }

            return SendWithPartHeaders(headers, () => this.DoWebRequest(method, url, encryptedBytes, "application/octet-stream"));
        }

        /// <summary>
        /// Wysyła część paczki z jej nagłówkami, które obowiązują tylko dla tego wysłania
        /// </summary>
        private WebCommunicationResponse SendWithPartHeaders(Dictionary<string, string> headers, Func<WebCommunicationResponse> send)
        {
            // A null header set sends with the current headers only. A header already present
            // under the same key is overwritten and then removed, not restored. If send throws,
            // the removal loop is skipped and the headers stay.
            Dictionary<string, string> partHeaders = headers ?? new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> pair in partHeaders)
                RequestHeaders[pair.Key] = pair.Value;
            WebCommunicationResponse response = send();
            foreach (string key in partHeaders.Keys)
                RequestHeaders.Remove(key);
            return response;
        }

        public WebCommunicationResponse V1BatchFinishWR(string referenceNumber)
        {
            BatchFinishRequest packageRequest = new BatchFinishRequest();
            packageRequest.referenceNumber = referenceNumber;

            string json = packageRequest.ToJson();

            return this.DoWebRequest("POST", _environmentUrl + "/api/batch/Finish", json, null);
        }

        public BatchFinishResponse V1BatchFinish(string referenceNumber)
        {
            WebCommunicationResponse webResponse = V1BatchFinishWR(referenceNumber);

            saveLogIfConfigured(System.Reflection.MethodBase.GetCurrentMethod().Name, "");

            return JsonConvert.DeserializeObject<BatchFinishResponse>(webResponse.ApiResponse);
        }

        public bool UploadZippedInvoices(Talberix.KSeF.Communication.Batch.BatchSessionInitResponse initResponse)
        {
            bool allIsFine = true;

            int partNo = 0;
            foreach (PackagePartSignatureInitResponseType parts in initResponse.packageSignature.packagePartSignatureList)
            {
                partNo++;

                //Headers extraction
                Dictionary<string, string> headers = new Dictionary<string, string>();
                // Parts without a header list are sent with an empty header set; a key repeated in
                // the list makes Add throw.
                if (parts.headerEntryList != null)
                {
                    foreach (HeaderEntryType entry in parts.headerEntryList)
                    {
                        headers.Add(entry.key, entry.value);
                    }
                }

                // The upload call comes before && so every part is sent even after one has failed,
                // and the result is true only if all succeeded; ordinalNumber picks the slice of
                // ZipBytes cut by ZipPartMaxSize.
                allIsFine = V1UploadPackagePartWR(parts.method, parts.url, ZipBytes, headers, parts.ordinalNumber).Successfull && allIsFine;
            }

            return allIsFine;
        }

        public List<byte[]> SplitFileBinary(byte[] zipBytes, int maxPartSize)
        {
            // partCount is the fewest parts within maxPartSize and chunkSize spreads the bytes
            // evenly over them: 250 bytes with a limit of 100 give 3 parts of 84, 84 and 82 bytes
            // rather than 100, 100 and 50. An empty array gives an empty list.
            int partCount = (int)Math.Ceiling((double)zipBytes.Length / maxPartSize);
            int chunkSize = (int)Math.Ceiling((double)zipBytes.Length / partCount);
            List<byte[]> chunks = new List<byte[]>();

            for (int i = 0; i < partCount; i++)
            {
                int offset = i * chunkSize;
                int length = Math.Min(chunkSize, zipBytes.Length - offset);
                // Stops as soon as no bytes remain for a part.
                if (length <= 0) break;

                byte[] chunk = new byte[length];
                Array.Copy(zipBytes, offset, chunk, 0, length);
                chunks.Add(chunk);
            }

            return chunks;
        }

        /// <summary>
        /// Wywołanie do inicjalizacji z automatycznym generowaniem klucza symetrycznego wewnętrznie
        /// </summary>
        /// <returns></returns>
        public OpenBatchSessionResponse BatchSessionOpenInternal()
        {
            // The key is generated once; later calls reuse it, and BatchSessionUploadInternal
            // reads the same value.
            if (SessionSymmetricKeyInfo == null)
                SessionSymmetricKeyInfo = GenerateSymmetricKeyInfo();

            return BatchSessionOpen(SessionSymmetricKeyInfo, false);
        }

        /// <summary>
        /// Otwarcie sesji paczkowej
        /// </summary>
        /// <param name="symmetricKeyInfo"></param>
        /// <param name="offlineMode"></param>
        /// <returns></returns>
        public OpenBatchSessionResponse BatchSessionOpen(SymmetricKeyInfo symmetricKeyInfo, bool offlineMode)
        {
            string url = this._environmentUrl + "/api/v2/sessions/batch";

            // The first invoice decides the form code for the whole batch; with an empty
            // InvoicesList its bytes are null and GetString throws.
            KeyValuePair<string, FileMetadata> firstInvoices = this.InvoicesList.FirstOrDefault();
            IFaktura faktura = Faktura.DetectAndLoadFromXml(System.Text.Encoding.UTF8.GetString(firstInvoices.Value?.BytesContent));

            // Builds the zip afresh and hashes the clear zip; because the build also fills
            // _zipBytes, the ZipBytes read below returns this same array.
            FileMetadata zipMeta = FileMetadata.GetMetaData(PrepareZipFromInvoicesList());

            // The smaller of ZipPartMaxSize and 100 MiB (104857600 bytes); with the default
            // 52428792, a 120000000-byte zip gives 3 parts of 40000000 bytes each.
            int maxPartSize = Math.Min(ZipPartMaxSize, 100 * 1024 * 1024); // nie więcej niż 100MB
            List<byte[]> partList = SplitFileBinary(ZipBytes, maxPartSize);

            PartListEncrypted = new List<byte[]>();
            List<BatchFilePartInfo> fileParts = new List<BatchFilePartInfo>();
            foreach (byte[] clearPart in partList)
            {
                // A new helper for each part restarts encryption with the same key and IV, so each
                // part is encrypted independently of the others.
                SymmetricHelper sym = new SymmetricHelper(symmetricKeyInfo.SymmetricKey, symmetricKeyInfo.InitializationVector);
                byte[] encryptedPart = sym.Encrypt2Bytes(clearPart);
                PartListEncrypted.Add(encryptedPart);

                // Size and hash describe the encrypted part, while the batch totals below describe
                // the clear zip; ordinal numbers and file names start at 1.
                FileMetadata metaData = FileMetadata.GetMetaData(encryptedPart);
                fileParts.Add(new BatchFilePartInfo() { OrdinalNumber = fileParts.Count + 1, FileSize = metaData.FileSize, FileHash = metaData.HashSHA, FileName = $"batch_part_{fileParts.Count + 1}.zip" });
            }

            BatchFileInfo batchInfo = new BatchFileInfo()
            {
                FileParts = fileParts,
                FileSize = zipMeta.FileSize,
                FileHash = zipMeta.HashSHA
            };

            // The IV is held as a hex string and is sent Base64-encoded; the symmetric key is sent
            // in its already encrypted form.
            string requestJson = new OpenBatchSessionRequest()
            {
                FormCode = new FormCode() { SchemaVersion = faktura.wersjaSchemy(), SystemCode = faktura.kodSystemowy(), Value = faktura.kodFormularza() },
                BatchFile = batchInfo,
                OfflineMode = offlineMode,
                Encryption = new EncryptionInfo()
                {
                    EncryptedSymmetricKey = symmetricKeyInfo.SymmetricKeyCrypted,
                    InitializationVector = Convert.ToBase64String(symmetricKeyInfo.InitializationVector.HexStringToByteArray())
                }
            }.ToJson();

            // Authenticates with the bearer token chosen for Key2ProxySend.SendAuth; an empty
            // response body yields null rather than a parsed response.
            WebCommunicationResponse response = DoPostRequestWrapper(url, requestJson, "POST", token: CurrentBearerAuthToken(Key2ProxySend.SendAuth));

            if (string.IsNullOrEmpty(response.ApiResponse))
                return null;

            return Newtonsoft.Json.JsonConvert.DeserializeObject<OpenBatchSessionResponse>(response.ApiResponse);
        }

        /// <summary>
        /// Zamknięcie sesji paczkowej
        /// </summary>
        /// <returns></returns>
        public object BatchSessionClose(string referenceNumber)
        {
            // Returns the raw WebCommunicationResponse on success and a parsed ExceptionResponse
            // otherwise, so callers must check the runtime type of the result.
            string url = this._environmentUrl + $"/api/v2/sessions/batch/{referenceNumber}/close";
            WebCommunicationResponse wcr = DoPostRequestWrapper(url, string.Empty, "POST", token: CurrentBearerAuthToken(Key2ProxySend.None));
            if (wcr.Successfull)
            {
                return wcr;
            }
            else
            {
                return JsonConvert.DeserializeObject<ExceptionResponse>(wcr.ApiResponse);
            }
        }

        /// <summary>
        /// Wysłanie paczki dokumentów
        /// </summary>
        /// <param name="sessionResponse"></param>
        /// <returns></returns>
        public bool BatchSessionUploadInternal(OpenBatchSessionResponse sessionResponse)
        {
            // Needs BatchSessionOpen or BatchSessionOpenInternal first, since they set
            // PartListEncrypted and SessionSymmetricKeyInfo.
            return BatchSessionUpload(sessionResponse, this.PartListEncrypted, SessionSymmetricKeyInfo);
        }

        /// <summary>
        /// Wysłanie paczki dokumentów
        /// </summary>
        /// <param name="sessionResponse"></param>
        /// <param name="partList"></param>
        /// <param name="symmetricKeyInfo"></param>
        /// <returns></returns>
        public bool BatchSessionUpload(OpenBatchSessionResponse sessionResponse, List<byte[]> partList, SymmetricKeyInfo symmetricKeyInfo)
        {
            bool result = true;
            // The parts are already encrypted; the server's ordinalNumber, counted from 1, picks
            // the array entry, so the list must keep the order BatchSessionOpen declared.
            byte[][] partListArray = partList.ToArray();
            // Upload all part as described in sessionResponse
            foreach (PartUploadRequest part in sessionResponse.partUploadRequests)
            {
                byte[] partBytes = partListArray[part.ordinalNumber - 1]; // part zero based index in the table

                Console.WriteLine($"Uploading part {part.ordinalNumber} ({partBytes.Length}B) to {part.url}...");
                // Added for each part and removed after the call; an exception during the request
                // leaves the headers in place.
                RequestHeaders["X-Open-API"] = "1";
                // token: null sends the part without a bearer token, and the part's own headers
                // from the open response apply to this request only.
                WebCommunicationResponse response = SendWithPartHeaders(part.headers, () => DoPostRequestWrapper(part.url, partBytes, part.method, "application/octet-stream", token: null));
                RequestHeaders.Remove("X-Open-API");

                // A failed part does not stop the loop; the result becomes false if any part
                // failed.
                result &= response.Successfull;
            }

            return result;
        }

        /// <summary>
        /// Pobranie pojedynczego UPO z adresu przekazanego w statusie sesji
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <returns></returns>
        public string GetUpoXml(string downloadUrl)
        {
            // The header is present for this one GET only; an exception during the request leaves
            // it in RequestHeaders.
            RequestHeaders.Add("X-Open-API", "1");
            WebCommunicationResponse response = DoGetRequestWrapper(downloadUrl);
            RequestHeaders.Remove("X-Open-API");

            return response.ApiResponse;
        }

        /// <summary>
        /// Pobranie pojedynczego UPO z adresu przekazanego w statusie sesji
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <returns></returns>
        public Potwierdzenie GetUpo(string downloadUrl)
        {
            string txt = GetUpoXml(downloadUrl);
            // An empty response gives null without attempting deserialization.
            if (!string.IsNullOrEmpty(txt))
            {
                Talberix.KSeF.Extensions.SerializeDeserialize<Potwierdzenie> upo = new Extensions.SerializeDeserialize<Potwierdzenie>();

                return upo.DeserializeData(txt);
            }

            return null;
        }

        public SymmetricKeyInfo GenerateSymmetricKeyInfo()
        {
            // Keeps the generated key in the session field too, so SessionSymmetricKeyInfo and the
            // upload methods see the same key.
            _sessionSymmetricKeyInfo = this.SymmetricKeyInfo(PublicKeyCertificateUsage.SymmetricKeyEncryption);

            return _sessionSymmetricKeyInfo;
        }
    }
}
