/*
 * Wraps the KSeF HTTP API for one authenticated session. Most public methods build a URL from
 * _environmentUrl, send it with the current bearer token, deserialize the JSON reply with
 * Json.NET, and usually save a log entry. Sending an invoice relies on shared state:
 * SymmetricKeyInfo creates an AES key and IV and encrypts the key with a public certificate,
 * InteractiveSessionOpen attaches that pair to the opened session, and InvoiceSend posts to the
 * session held in LastOpenOnlineSessionResponse. ProcessSingleInvoiceSending runs the whole order:
 * open or reuse a session, poll until it is active, send, close, then read statuses. Invoice
 * exports go through init, status, part download, AES decryption and unzipping, while metadata
 * queries fetch page after page until HasMore is false.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Talberix.KSeF.Certificates;
using Talberix.KSeF.Communication.Credentials;
using Talberix.KSeF.Communication.Enums;
using Talberix.KSeF.Communication.Invoice;
using Talberix.KSeF.Communication.V1;
using Talberix.KSeF.Crypt;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Invoice;
using Talberix.KSeF.Sessions;
using Talberix.KSeF.Utils;
using Talberix.KSeF.XSL;
using Talberix.KSeF.Zip;

namespace Talberix.KSeF.Communication
{
   /// <summary>
   /// Methods with a V1 prefix or a WR suffix call DoWebRequest on /api/online paths. Most other
   /// methods use /api/v2 paths through DoGetRequestWrapper or DoPostRequestWrapper, passing an
   /// explicit token from CurrentBearerAuthToken, whose Key2ProxySend argument picks the token
   /// variant.
   /// </summary>
   public class OnlineSession : Session
   {
      #region konstruktory
      /// <summary>
      /// Only this constructor, and the copy constructor that chains to it, set TLS 1.2 and the
      /// JSON content type; the environment constructor leaves both to the base class.
      /// </summary>
      public OnlineSession()
         : base()
      {
         SecurityProtocol = "TLS12";
         ContentType = "application/json";
      }

      public OnlineSession(KsefEnvironment env) : base(env) { }
      /// <summary>
      /// Copies only the endpoint, the authentication data, the XAdES service and the tracing
      /// settings; SessionIdentifier and LastOpenOnlineSessionResponse are not copied from the
      /// other session.
      /// </summary>
      public OnlineSession(Session otherSession) : this()
      {
         EnvironmentUrl = otherSession.EnvironmentUrl;
         AuthDataContainer = otherSession.AuthDataContainer;
         CustomXadesService = otherSession.CustomXadesService;
         VerboseMode = otherSession.VerboseMode;
         TraceListener = otherSession.TraceListener;
      }

      #endregion konstruktory

      #region pola

      /// <summary>
      /// When set, CredentialsContextGrant and CredentialsContextRevoke send it as the context NIP
      /// instead of ContextVatNum.
      /// </summary>
      public string SessionIdentifier { get; set; }
      public string SessionTimestamp
      {
         get { return sessionTimestamp; }
      }

      private string sessionTimestamp;

      #endregion pola

      #region metody ogólne

      #region sesje


      /// <summary>
      /// silent only suppresses the trace line; SessionInitOrUseOpened passes true when it checks a
      /// remembered session. When deserialization yields null, for example from an empty body, the
      /// result is replaced by a response whose exception carries the transport error message, so
      /// callers read an object instead of null.
      /// </summary>
      public SessionStatusResponse GetSessionStatus(string referenceNumber, bool silent = false)
      {
         // Pobierz status sesji
         var req = _environmentUrl + "/api/v2/sessions/" + referenceNumber;
         if (!silent) TraceListener.Trace($"Sprawdzam status sesji nr {referenceNumber}.", OutputCategory.InternalDetails);
         var rd = DoGetRequestWrapper(req, null, CurrentBearerAuthToken());
         var APIresponse = JsonConvert.DeserializeObject<SessionStatusResponse>(rd.ApiResponse);
         if (APIresponse == null) APIresponse = new SessionStatusResponse() { exception = new ResponseException($"Odpowiedź API: {rd.ErrorMessage}") };
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return APIresponse;
      }

      /// <summary>
      /// Zapytanie GET o stronę wyników: token kontynuacji idzie w nagłówku x-continuation-token, tylko dla
      /// tego zapytania; pusty token oznacza pierwszą stronę
      /// </summary>
      private string DoGetPageRequest(string req, string continuationToken)
      {
         if (!String.IsNullOrEmpty(continuationToken)) RequestHeaders["x-continuation-token"] = continuationToken;
         var json = DoGetRequestWrapper(req, null, CurrentBearerAuthToken()).ApiResponse;
         // RequestHeaders is shared by every request of this object, so without this removal the
         // next page query, or any other call, would still send the old continuation token.
         RequestHeaders.Remove("x-continuation-token");
         return json;
      }

      /// <summary>
      /// A pageSize of 0 leaves PageSize out of the URL entirely; pageSize 10 gives
      /// .../invoices?PageSize=10. To read a later page, pass the continuation token taken from the
      /// previous page.
      /// </summary>
      public SessionInvoicesResponse GetSessionInvoicesStatus(string referenceNumber, string xContinuationToken = null, int pageSize = 10)
      {
         // Pobierz statusy wysłanych faktur do sesji.
         var req = _environmentUrl + "/api/v2/sessions/" + referenceNumber + "/invoices";
         if (pageSize != 0) req = AddToQueryString(req, "PageSize", pageSize.ToString());
         var json = DoGetPageRequest(req, xContinuationToken);
         var SessionStatusInvoices = JsonConvert.DeserializeObject<SessionInvoicesResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return SessionStatusInvoices;
      }

      public SessionInvoiceStatusResponse GetSessionInvoiceStatus(string referenceNumber, string invoiceReferenceNumber)
      {
         // Pobierz statusy wysłanych faktur do sesji.
         var req = _environmentUrl + "/api/v2/sessions/" + referenceNumber + "/invoices/" + invoiceReferenceNumber;
         var json = DoGetRequestWrapper(req, null, CurrentBearerAuthToken()).ApiResponse;
         var SessionStatusInvoice = JsonConvert.DeserializeObject<SessionInvoiceStatusResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return SessionStatusInvoice;
      }

      /// <summary>
      /// Asks for application/xml and returns the raw body text without parsing it, so the caller
      /// handles the XML itself.
      /// </summary>
      public string GetSessionInvoiceUpo(string referenceNumber, string invoiceReferenceNumber)
      {
         // Pobierz UPO wysłanych faktur do sesji.
         var req = _environmentUrl + "/api/v2/sessions/" + referenceNumber + "/invoices/" + invoiceReferenceNumber + "/upo";
         var rd = DoGetRequestWrapper(req, null, CurrentBearerAuthToken(), "application/xml");
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return rd.ApiResponse;
      }

      /// <summary>
      /// The parameter order differs from GetSessionInvoicesStatus: here pageSize comes before the
      /// continuation token, so positional calls must not be swapped between the two.
      /// </summary>
      public SessionInvoicesResponse GetSessionFailedInvoice(string referenceNumber, int pageSize = 10, string xContinuationToken = null)
      {
         // Pobierz błędne faktury sesji
         var req = _environmentUrl + "/api/v2/sessions/" + referenceNumber + "/invoices/failed";
         if (pageSize != 0 ) req = AddToQueryString(req, "PageSize", pageSize);
         var json = DoGetPageRequest(req, xContinuationToken);
         var SessionFailedStatusInvoices = JsonConvert.DeserializeObject<SessionInvoicesResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return SessionFailedStatusInvoices;
      }

      /// <summary>
      /// With no query, a default of PageSize 10 is used. The query's ContinuationToken is not put
      /// in the URL; DoGetPageRequest sends it as a header instead.
      /// </summary>
      public SessionsQueryResponse GetSessions(GetSessionsQueryParameters query = null)
      {
         var req = _environmentUrl + "/api/v2/sessions";
         if (query == null)
         {
            query = new GetSessionsQueryParameters()
            {
               PageSize = 10
            };
         }
         req = AddQueryToQueryString(req, query);

         var json = DoGetPageRequest(req, query.ContinuationToken);
         var sessionStatus = JsonConvert.DeserializeObject<SessionsQueryResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return sessionStatus;
      }

      /// <summary>
      /// Builds a query and reuses the single request path above; its default page size is 20, not
      /// the 10 used when no query is given.
      /// </summary>
      public SessionsQueryResponse GetSessions(SessionType sessionType, int pageSize = 20)
         => GetSessions(new GetSessionsQueryParameters() { 
            SessionType = sessionType, 
            PageSize = pageSize
         });

      public SessionsQueryResponse GetSessions(List<CommonSessionStatus> commonSessionStatuses, SessionType sessionType, int pageSize = 20)
         => GetSessions(new GetSessionsQueryParameters()
         {
            SessionType = sessionType,
            PageSize = pageSize,
            Statuses = commonSessionStatuses
         });

      /// <summary>
      /// Returns the raw communication result without deserializing it; ProcessSingleInvoiceSending
      /// checks only its Successfull flag.
      /// </summary>
      public WebCommunicationResponse InteractiveSessionClose(string referenceNumber)
      {
         var req = _environmentUrl + "/api/v2/sessions/online/" + referenceNumber + "/close";
         return DoPostRequestWrapper(req, string.Empty, "POST", null, CurrentBearerAuthToken());
      }

      public StatusResponse V1GetSesssionStatus(int PageSize, int PageOffset, bool IncludeDetails, string referenceNumber = null)
      {
         // IncludeDetails is written by string interpolation, so it appears as True or False with
         // a capital letter, unlike AddQueryToQueryString, which writes booleans in lowercase. The
         // reference number is passed only when it is non-empty.
         var response = DoWebRequest("GET", $"{_environmentUrl}/api/online/Session/Status?PageSize={PageSize}&PageOffset={PageOffset}&IncludeDetails={IncludeDetails}", String.IsNullOrEmpty(referenceNumber) ? null : "ReferenceNumber=" + referenceNumber);
         var sessionStatus = JsonConvert.DeserializeObject<StatusResponse>(response.ApiResponse);
         return sessionStatus;
      }
      #endregion sesje

      #region klucze
      /// <summary>
      /// Pobierz informacje o kluczu symetrycznym.
      /// </summary>
      /// <param name="usageStr"></param>
      /// <returns></returns>
      public SymmetricKeyInfo SymmetricKeyInfoStr(string usageStr)
      {
         try
         {
            // Enum.Parse matches names case-sensitively and also accepts numeric text. An unknown
            // name or null throws, which the catch reports before returning null.
            var usage = (PublicKeyCertificateUsage)Enum.Parse(typeof(PublicKeyCertificateUsage), usageStr);
            return SymmetricKeyInfo(usage);
         }
         catch (Exception ex)
         {
            ReportError($"Niepoprawna wartość usage certyfikatu publicznego: {usageStr} ({ex.Message})");
            return null;
         }
      }

      /// <summary>
      /// Pobierz informacje o kluczu symetrycznym.
      /// </summary>
      /// <returns></returns>
      public SymmetricKeyInfo SymmetricKeyInfo(PublicKeyCertificateUsage usage)
      {
         // PublicCertificates acts as a cache: it is fetched only when it is null or empty, and a
         // failed fetch leaves it null.
         if (PublicCertificates == null || !PublicCertificates.Any()) PublicCertificates = GetPublicCertificates()?.ToList();

         PublicKeyCertificate certData = PublicCertificates?.Where(pc => pc.Usage.Contains(usage)).FirstOrDefault();

         // When no cached certificate matches, or the match is not valid, the list is fetched
         // again and certificates are matched by their usage description text instead. The loop
         // keeps the last match, not the first, and the fresh list replaces the cache.
         if (certData == null || certData?.IsValid != true)
         {
            var pubCerts = GetPublicCertificates();
            if (pubCerts != null)
            {
               foreach (var cert in pubCerts)
               {
                  if (cert.UsageDescription().Contains(usage.ToString()))
                  {
                     certData = cert;
                  }
               }

               PublicCertificates = pubCerts.ToList();
            }
         }

         // A fresh 256-bit AES key, which is 64 hex characters, is generated for every session and
         // export and kept in the field, so no two of them share a key.
         symmetricKey = SymmetricHelper.GenerateSymmetricKey256().ByteArrayToHexString();
         EncryptHelper encryptHelper = new EncryptHelper();
         SymmetricHelper symHelper = new SymmetricHelper();
         // The hex string is decoded back into the raw key bytes that get RSA-encrypted; the hex
         // form is what callers keep.
         byte[] aesKeyBytes = symmetricKey.HexStringToByteArray();

         // A fresh IV is generated with the key and stored as hex.
         byte[] ivBytes = symHelper.GenerateInitializationVector();
         // currentIV and symmetricKey are replaced on every call, so after PurchQueryAsyncInit
         // runs, these fields hold the export's pair rather than the online session's pair.
         currentIV = ivBytes.ByteArrayToHexString();

         // The key and IV fields have already been replaced when this check fails, so even a null
         // return changes them.
         if (certData == null)
         {
            ReportError($"Brak danych certyfikatu publicznego {usage} MF ");
            return null;
         }

         // SymmetricKey and InitializationVector are hex strings. SymmetricKeyCrypted comes from
         // RsaEncryptOaepSha256 with the certificate bytes decoded from Base64. Request builders
         // convert the hex IV to Base64 themselves.
         var info = new SymmetricKeyInfo() {
            SymmetricKey = symmetricKey,
            InitializationVector = ivBytes.ByteArrayToHexString(),
            SymmetricKeyCrypted = encryptHelper.RsaEncryptOaepSha256(aesKeyBytes, Convert.FromBase64String(certData.Certificate))
         };
         return info;
      }

      /// <summary>
      /// Maps a numeric status code to an interpretation, and the meaning depends on the purpose:
      /// code 200 gives Closed for ActiveOperations but Success for SessionSummary. A null code is
      /// always Unknown.
      /// </summary>
      public SessionStatusInterpretation StatusInterpreted(int? statusCode, SessionStatusPurpose statusPurpose)
      {

         if (statusCode is null) return SessionStatusInterpretation.Unknown;

         // Codes 401 to 499 count as Error for both purposes. Code 400 itself falls through to the
         // switch, where SessionSummary maps it to Error and ActiveOperations maps it to Closed.
         if (statusCode > 400 && statusCode <= 499) return SessionStatusInterpretation.Error;

         switch (statusPurpose)
         {
            // Order matters here, because 200 is tested before the "below 315" range that would
            // also catch it. Examples: 100 gives Start, 315 gives Success, 350 gives Closed.
            case SessionStatusPurpose.ActiveOperations:
            {
               if (statusCode == 200) return SessionStatusInterpretation.Closed;
               if (statusCode < 315) return SessionStatusInterpretation.Start;
               if (statusCode == 315) return SessionStatusInterpretation.Success;
               
               return SessionStatusInterpretation.Closed;
            }

            // Examples: 100 gives Active, 200 gives Success, 330 gives Start, and 170 or 500 give
            // Error. Only Active lets SessionInitOrUseOpened reuse a session and
            // ProcessSingleInvoiceSending send an invoice.
            case SessionStatusPurpose.SessionSummary:
            {
               if (statusCode == 100) return SessionStatusInterpretation.Active;
               if (statusCode == 200) return SessionStatusInterpretation.Success;
               if (statusCode >= 315 && statusCode <= 360) return SessionStatusInterpretation.Start;

               return SessionStatusInterpretation.Error;
            }

            default: return SessionStatusInterpretation.Unknown;
         }
      }

      /// <summary>
      /// Sleeps OpeningWaitingRetriesDelay before each round and runs at most
      /// OpeningWaitingRetriesLimit rounds, but always at least one. The loop ends early once the
      /// interpretation is anything other than Unknown, and only Success counts as opened.
      /// </summary>
      private bool WaitForSessionOpened(string sessionRefNum, SessionStatusInterpretation startingStatus = SessionStatusInterpretation.Start)
      {
         SessionStatusInterpretation status = startingStatus;
         int tryLimit = OpeningWaitingRetriesLimit;
         do
         {
            System.Threading.Thread.Sleep(OpeningWaitingRetriesDelay);
            var v1statusResponse = new StatusResponse();

            status = StatusInterpreted(v1statusResponse.processingCode, SessionStatusPurpose.ActiveOperations);
            TraceListener.Trace($"Odpowiedź: {v1statusResponse.processingCode} \"{v1statusResponse.processingDescription}\" ({status})", OutputCategory.DetailsOfDetails);

            tryLimit--;
         }
         while (tryLimit > 0 && status == SessionStatusInterpretation.Unknown);

         return status == SessionStatusInterpretation.Success;
      }

      #endregion klucze

      #region autoryzacja

      /// <summary>
      /// Unlike most methods here, it checks Successfull before deserializing; on failure it traces
      /// the error message and returns null.
      /// </summary>
      public AuthenticationListResponse GetActiveAuthSessions()
      {
         var req = _environmentUrl + "/api/v2/auth/sessions";
         var rw = DoGetRequestWrapper(req, null, CurrentBearerAuthToken());
         if (rw.Successfull) return JsonConvert.DeserializeObject<AuthenticationListResponse>(rw.ApiResponse);
         else
         {
            TraceListener.Trace($"Pobieranie aktywnych sesji: {rw.ErrorMessage}", OutputCategory.Error);
            return null;
         }
      }

      private WebCommunicationResponse V1SessionTerminateWR()
      {
         var response = DoWebRequest("GET", _environmentUrl + "/api/online/Session/Terminate");
         return response;
      }

      /// <summary>
      /// Saves the log before deserializing the terminate reply taken from the /api/online path.
      /// </summary>
      public TerminateSessionResponse V1SessionTerminate()
      {
         var wr = V1SessionTerminateWR();
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return JsonConvert.DeserializeObject<TerminateSessionResponse>(wr.ApiResponse);
      }

      #endregion autoryzacja

      #region identyfikator wewnętrzny

      /// <summary>
      /// The digit sequence is appended to the path as given, without escaping.
      /// </summary>
      private WebCommunicationResponse GenerateInternalIdentifierWR(string inputDigitsSequence)
      {
         var response = DoWebRequest("GET", _environmentUrl + "/api/online/Session/GenerateInternalIdentifier/" + inputDigitsSequence);
         return response;
      }

      public GenerateInternalIdentifierResponse GenerateInternalIdentifier(string inputDigitsSequence)
      {
         var wr = GenerateInternalIdentifierWR(inputDigitsSequence);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return JsonConvert.DeserializeObject<GenerateInternalIdentifierResponse>(wr.ApiResponse);
      }
      #endregion identyfikator wewnętrzny

      #region faktura

      /// <summary>
      /// Wyślij fakturę
      /// </summary>
      /// <param name="xml"></param>
      /// <param name="keyParameters"></param>
      /// <param name="offlineMode"></param>
      /// <returns></returns>
      public SendInvoiceResponse InvoiceSend(string xml, KeyParameters keyParameters, bool offlineMode = false)
      {
         // The URL always takes the reference number of LastOpenOnlineSessionResponse, even when
         // keyParameters come from somewhere else. A session must therefore have been opened or
         // reused through this object first; otherwise this line throws a NullReferenceException.
         var req = _environmentUrl + "/api/v2/sessions/online/" + LastOpenOnlineSessionResponse.ReferenceNumber + "/invoices";

         var json = new SendInvoiceRequest(xml, keyParameters) { OfflineMode = offlineMode }.ToJson();

         // Offline sending asks CurrentBearerAuthToken for the SendOffline variant, otherwise for
         // None; offlineMode is also set on the request object above.
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken(offlineMode ? Key2ProxySend.SendOffline : Key2ProxySend.None));
         // Empty or missing response text is reported and turned into a null result; the log is
         // saved in both branches.
         if (!string.IsNullOrEmpty(rd?.ApiResponse))
         {
            var deserialized = JsonConvert.DeserializeObject<SendInvoiceResponse>(rd.ApiResponse);
            saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
            return deserialized;
         }
         else
         {
            ReportError("Brak poprawnej odpowiedzi InvoiceSend");
            saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
            return null;
         }
      }

      /// <summary>
      /// Wyślij fakturę
      /// </summary>
      /// <param name="faktura"></param>
      /// <param name="offlineMode"></param>
      /// <returns></returns>
      public SendInvoiceResponse InvoiceSend(Faktura faktura, bool offlineMode = false)
      {
         // Encrypts with the key pair that InteractiveSessionOpen attached to the last opened
         // session.
         string xml = faktura.ToXml();
         return InvoiceSend(xml, LastOpenOnlineSessionResponse.KeyParameters, offlineMode);
      }

      /// <summary>
      /// Wyślij fakturę
      /// </summary>
      /// <param name="faktura"></param>
      /// <param name="keyParameters"></param>
      /// <param name="offlineMode"></param>
      /// <returns></returns>
      public SendInvoiceResponse InvoiceSend(Faktura faktura, KeyParameters keyParameters, bool offlineMode = false)
      {
         string xml = faktura.ToXml();
         return InvoiceSend(xml, keyParameters, offlineMode);
      }

      /// <summary>
      /// Pobierz fakturę do sesji o numerze referencyjnym <paramref name="ksefReferenceNumber"/>.
      /// </summary>
      /// <param name="ksefReferenceNumber"></param>
      /// <returns></returns>
      public KsefInvoiceContainer InvoiceGet(string ksefReferenceNumber, bool applyMetadata = false)
      {
         var req = _environmentUrl + "/api/v2/invoices/ksef/" + ksefReferenceNumber;
         var rd = DoGetRequestWrapper(req, null, CurrentBearerAuthToken(), "application/xml");
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         // Only an OK status is treated as invoice XML. For any other status, the body is
         // deserialized from JSON straight into the container type.
         if (rd.HttpStatusCode == HttpStatusCode.OK)
         {
            try
            {
               // The XML is parsed for the metadata step, and any exception there or in the lookup
               // lands in the fallback, which still returns the raw XML with QR data but no
               // acquisition date.
               var deserializedInvoice = Faktura.LoadFromXml(rd.ApiResponse);
               var container = new KsefInvoiceContainer()
               {
                  referenceNumber = ksefReferenceNumber,
                  Content = rd.ApiResponse
               };
               container.PrepareQrCodeData(_environmentUrl);
               if (applyMetadata)
               {
                  // If the NIP under Podmiot1 equals ContextVatNum, the invoice is looked up as
                  // Subject1; otherwise as Subject2, which includes the case where Podmiot1 has no
                  // NIP.
                  var subjectType = deserializedInvoice?.Podmiot1?.DaneIdentyfikacyjne?.NIP == ContextVatNum ? InvoiceQuerySubjectType.Subject1 : InvoiceQuerySubjectType.Subject2;
                  var invoiceReferenceNumber = deserializedInvoice.Fa.P_2;
                  var invoiceDateIssue = deserializedInvoice.Fa.P_1.ToString("yyyy-MM-dd");
                  // Filters by the invoice number from Fa.P_2 and the issue date from Fa.P_1
                  // written as yyyy-MM-dd, at the cost of one extra API call per invoice.
                  var ksefInvoiceMetadata = FindKsefInvoice(invoiceReferenceNumber, invoiceDateIssue, subjectType);
                  // KsefAquisitionDate is set only when OnlyInvoice is non-null and its
                  // AcquisitionDate parses; it is then rewritten in yyyy-MM-dd form.
                  if (ksefInvoiceMetadata.OnlyInvoice != null && DateTime.TryParse(ksefInvoiceMetadata.OnlyInvoice.AcquisitionDate, out DateTime acquisitionDate))
                  {
                     container.KsefAquisitionDate = acquisitionDate.ToString("yyyy-MM-dd");
                  }
               }
               return container;
            }
            catch (Exception)
            {
               var fallbackContainer = new KsefInvoiceContainer() { referenceNumber = ksefReferenceNumber, Content = rd.ApiResponse };
               fallbackContainer.PrepareQrCodeData(_environmentUrl);
               return fallbackContainer;
            }
         }
         else return JsonConvert.DeserializeObject<KsefInvoiceContainer>(rd.ApiResponse);
      }

      #endregion faktura

      #region poswiadczenia

      #region nadawanie

      private WebCommunicationResponse RevokeTokenWR(string tokenNumber, string identifier)
      {
         // Builds the V1 revoke body with the source identifier typed as onip.
         var json = JsonConvert.SerializeObject(new RevokeTokenRequest()
         {
            revokeToken = new RevokeTokenRequestType()
            {
               sourceTokenIdentifier = CredentialsIdentifierRequestType.construct(IdentifierType.onip, identifier),
               tokenNumber = tokenNumber
            }
         });
         var response = DoWebRequest("POST", _environmentUrl + "/api/online/Credentials/RevokeToken", json);
         return response;
      }

      public RevokeTokenResponse RevokeToken(string tokenNumber, string identifier)
      {
         var wr = RevokeTokenWR(tokenNumber, identifier);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return JsonConvert.DeserializeObject<RevokeTokenResponse>(wr.ApiResponse);
      }

      private WebCommunicationResponse CredentialsGrantWR(IdentifierType identifierType, string identifier, List<CredentialsRoleRequestTokenType> credentialsList)
      {
         // The identifier type comes from the caller, and the role list is sent as given.
         var json = JsonConvert.SerializeObject(new GrantCredentialsRequest()
         {
            grantCredentials = new GrantCredentialsRequestType()
            {
               credentialsIdentifier = CredentialsIdentifierRequestType.construct(identifierType, identifier),
               credentialsRoleList = credentialsList
            }
         });
         var response = DoWebRequest("POST", _environmentUrl + "/api/online/Credentials/Grant", json);
         return response;
      }

      public GrantCredentialsResponse CredentialsGrant(IdentifierType identifierType, string identifier, List<CredentialsRoleRequestTokenType> credentialsList)
      {
         var wr = CredentialsGrantWR(identifierType, identifier, credentialsList);
         // The log entry is tagged with the identifier type and the identifier value.
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name, $"{identifierType} {identifier}");
         return JsonConvert.DeserializeObject<GrantCredentialsResponse>(wr.ApiResponse);
      }

      private WebCommunicationResponse CredentialsRevokeWR(IdentifierType identifierType, string identifier, List<CredentialsRoleList> credentialsList)
      {
         var json = JsonConvert.SerializeObject(new RevokeCredentialsRequest()
         {
            revokeCredentials = new RevokeCredentialsRequestType()
            {
               credentialsIdentifier = CredentialsIdentifierRequestType.construct(IdentifierType.onip, identifier),
               credentialsRoleList = credentialsList
            }
         });
         var response = DoWebRequest("POST", _environmentUrl + "/api/online/Credentials/Revoke", json);
         return response;
      }

      #endregion

      #region status 

      private WebCommunicationResponse CredentialsStatusWR(string CredentialsElementReferenceNumber)
      {
         var response = DoWebRequest("GET", _environmentUrl + "/api/online/Credentials/Status/" + CredentialsElementReferenceNumber);
         return response;
      }
      /// <summary>
      /// Pobiera stan wykonania polecenia udzielenia lub odebrania dostępu do usług elektronicznych w imieniu 
      /// podmiotu na rzecz osoby fizycznej lub izby rozliczeniowej i ewentualnego błędu.
      /// </summary>
      /// <param name="CredentialsElementReferenceNumber">Element odwołania do polecenia nadania lub odebrania uprawnienia do usług elektronicznych.</param>
      /// <returns></returns>
      public GrantCredentialsResponse CredentialsStatus(string CredentialsElementReferenceNumber)
      {
         var wr = CredentialsStatusWR(CredentialsElementReferenceNumber);
         // The log tag falls back to an empty string when the reference number is null.
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name, CredentialsElementReferenceNumber ?? "");
         return JsonConvert.DeserializeObject<GrantCredentialsResponse>(wr.ApiResponse);
      }

      #endregion

      #region uprawnienia

      private WebCommunicationResponse CredentialsContextGrantWR(CredentialsIdentifierRequestIndividualType credentialsIdentifier, CredentialsRoleRequestContextDescribedType credentialsList)
      {
         // The context identifier is SessionIdentifier when set, otherwise ContextVatNum, and it
         // is always typed onip; the caller supplies only the person and the role.
         var json = JsonConvert.SerializeObject(new GrantContextCredentialsRequest()
         {
            grantContextCredentials = new GrantContextCredentialsRequestType()
            {
               contextIdentifier = new CredentialsIdentifierRequestInstitutionalType()
               {
                  type = IdentifierType.onip,
                  identifier = SessionIdentifier ?? ContextVatNum
               },
               credentialsIdentifier = credentialsIdentifier,
               credentialsRole = credentialsList
            }
         });
         var response = DoWebRequest("POST", _environmentUrl + "/api/online/Credentials/ContextGrant", json);
         return response;
      }

      public GrantCredentialsResponse CredentialsContextGrant(CredentialsIdentifierRequestIndividualType credentialsIdentifier, CredentialsRoleRequestContextDescribedType credentialsList)
      {
         var wr = CredentialsContextGrantWR(credentialsIdentifier, credentialsList);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return JsonConvert.DeserializeObject<GrantCredentialsResponse>(wr.ApiResponse);
      }

      private WebCommunicationResponse CredentialsContextRevokeWR(CredentialsIdentifierRequestIndividualType credentialsIdentifier, CredentialsRoleRequestContextDescribedType credentialsList)
      {
         // Uses the same context rule as CredentialsContextGrantWR but posts to ContextRevoke.
         var json = JsonConvert.SerializeObject(new RevokeContextCredentialsRequest()
         {
            revokeContextCredentials = new RevokeContextCredentialsRequestType()
            {
               contextIdentifier = new CredentialsIdentifierRequestInstitutionalType()
               {
                  type = IdentifierType.onip,
                  identifier = SessionIdentifier ?? ContextVatNum
               },
               credentialsIdentifier = credentialsIdentifier,
               credentialsRole = credentialsList
            }
         });
         var response = DoWebRequest("POST", _environmentUrl + "/api/online/Credentials/ContextRevoke", json);
         return response;
      }

      public GrantCredentialsResponse CredentialsContextRevoke(CredentialsIdentifierRequestIndividualType credentialsIdentifier, CredentialsRoleRequestContextDescribedType credentialsList)
      {
         var wr = CredentialsContextRevokeWR(credentialsIdentifier, credentialsList);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return JsonConvert.DeserializeObject<GrantCredentialsResponse>(wr.ApiResponse);
      }

      private WebCommunicationResponse CredentialsContextGetWR(string contextNip, string sourceIdentifier, string targetIdentifier)
      {
         // The three identifiers are joined into one name=value string, separated by ampersands,
         // without any escaping.
         var response = DoWebRequest("GET", _environmentUrl + "/api/online/Query/Credential/Context/Sync", $"contextNip={contextNip}&sourceIdentifier={sourceIdentifier}&targetIdentifier={targetIdentifier}");
         return response;
      }

      public QuerySyncCredentialsResponse CredentialsContextGet(string contextNip, string sourceIdentifier, string targetIdentifier)
      {
         var wr = CredentialsContextGetWR(contextNip, sourceIdentifier, targetIdentifier);
         // The log tag joins the three values with underscores.
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name, contextNip+"_"+sourceIdentifier+"_"+targetIdentifier);
         return JsonConvert.DeserializeObject<QuerySyncCredentialsResponse>(wr.ApiResponse);
      }

      #endregion uprawnienia

      #endregion poswiadczenia

      #region widocznosc faktur

      public WebCommunicationResponse InvoicesQueryAsyncFetchWR(string QueryElementReferenceNumber, string PartElementReferenceNumber)
      {
         // Asks for application/octet-stream; InvoicesQueryAsyncFetchToFile then reads the part's
         // bytes from ApiData. The log is saved here rather than in the callers.
         var response = DoWebRequest("GET", _environmentUrl + "/api/online/Query/Invoice/Async/Fetch/" + QueryElementReferenceNumber + "/" + PartElementReferenceNumber, null, "application/octet-stream");
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name, $" {QueryElementReferenceNumber},{PartElementReferenceNumber}");
         return response;
      }

      public string InvoicesQueryAsyncFetchToFile(string QueryElementReferenceNumber, string PartElementReferenceNumber, string path)
      {
         var wr = InvoicesQueryAsyncFetchWR(QueryElementReferenceNumber, PartElementReferenceNumber);
         if (wr?.Successfull == true && wr.ApiData != null)
         {
            // path names a directory, and one trailing slash or backslash is trimmed before the
            // part name is combined. For example, C:\out\ with part P1 gives C:\out\P1.zip. The
            // method returns the file path, or null after tracing the error.
            if (path.EndsWith("\\") || path.EndsWith("/")) path = path.Substring(0, path.Length - 1);
            string filePath = Path.Combine(path, PartElementReferenceNumber + ".zip");
            File.WriteAllBytes(filePath, wr.ApiData);
            return filePath;
         }
         else
         {
            if (TraceListener != null) TraceListener.Trace(wr.ErrorMessage, OutputCategory.Error);
            return null;
         }
      }

      public ExportInvoicesResponse PurchQueryAsyncInit(
         InvoiceQuerySubjectType subjectType, DateTime? fromDate, DateTime? toDate)
      {
         var req = _environmentUrl + "/api/v2/invoices/exports";

         // The export gets its own key and IV. The info is attached to the response so the caller
         // can later decrypt the package parts.
         var info = SymmetricKeyInfo(PublicKeyCertificateUsage.SymmetricKeyEncryption);

         var json = new InvoiceExportRequest()
         {
            Encryption = new EncryptionInfo()
            {
               EncryptedSymmetricKey = info.SymmetricKeyCrypted,
               InitializationVector = Convert.ToBase64String(info.InitializationVector.HexStringToByteArray())
            },
            Filters = new InvoiceQueryFilters()
            {
               DateRange = new InvoiceQueryDateRange()
               {
                  From = fromDate?.KsefApiFormated(true),
                  To = toDate?.KsefApiFormated(true),
                  DateType = InvoiceQueryDateType.PermanentStorage,
                  RestrictToPermanentStorageHwmDate = true
               },
               SubjectType = subjectType
            }
         }.ToJson();

         var wr = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());
         var deserializedResponse = JsonConvert.DeserializeObject<ExportInvoicesResponse>(wr.ApiResponse);
         // The info is attached only when the reply parsed. GetInvoiceQueryAsyncStatus takes the
         // key and IV as byte arrays, so callers convert both hex strings first.
         if (deserializedResponse != null) deserializedResponse.SymmetricKeyInfo = info;

         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return deserializedResponse;
      }

      public string GetRateLimits()
      {
         var req = _environmentUrl + "/api/v2/rate-limits";
         // Uses the SendAuth token variant and returns the raw JSON text, or null when the body is
         // empty.
         var rw = DoGetRequestWrapper(req, null, CurrentBearerAuthToken(Key2ProxySend.SendAuth));
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         if (!string.IsNullOrEmpty(rw.ApiResponse))
         {
            return rw.ApiResponse;
         }
         return null;
      }

      public InvoiceExportStatusResponse PurchQueryAsyncStatus(string operationReferenceNumber)
      {
         // Reads the status of an export started by PurchQueryAsyncInit;
         // GetInvoiceQueryAsyncStatus calls this before downloading any parts.
         var req = _environmentUrl + "/api/v2/invoices/exports/" + operationReferenceNumber;

         var json = DoGetRequestWrapper(req, string.Empty, CurrentBearerAuthToken()).ApiResponse;

         var deserializedResponse = JsonConvert.DeserializeObject<InvoiceExportStatusResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return deserializedResponse;
      }

      public QueryInvoicesMetadataResponse InvoicesMetadataQuery(InvoiceQueryFilters queryFilters, int pageOffset = 0, int pageSize = 10)
      {
         var req = _environmentUrl + "/api/v2/invoices/query/metadata";

         // A zero value leaves its parameter out: offset 0 with size 250 gives
         // .../metadata?PageSize=250, while offset 2 with size 250 gives
         // ?PageOffset=2&PageSize=250.
         if (pageOffset != 0) req = AddToQueryString(req, "PageOffset", pageOffset);
         if (pageSize != 0) req = AddToQueryString(req, "PageSize", pageSize);

         var json = queryFilters.ToJson();

         // Metadata queries use the SendAuth token variant.
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken(Key2ProxySend.SendAuth));
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         if (!string.IsNullOrEmpty(rd.ApiResponse))
         {
            var queryResult = JsonConvert.DeserializeObject<QueryInvoicesMetadataResponse>(rd.ApiResponse);
            return queryResult;
         }
         else
         {
            // An empty body yields an empty result with HasMore false instead of null, which ends
            // the paging loops. serviceCode holds the status name, for example "HTTP:
            // Unauthorized".
            ReportError($"Pusta odpowiedź API ({rd.ErrorMessage})");
            return new QueryInvoicesMetadataResponse() {
               Invoices = new List<InvoiceMetadata>(),
               HasMore = false,
               exception = new ResponseException(rd.ErrorMessage) { 
                  serviceCode = "HTTP: "+ rd.HttpStatusCode
               }
            };
         }
      }

      /// <summary>
      /// Filters for Subject2 by permanent storage date; the Sales variant differs only in using
      /// Subject1.
      /// </summary>
      public QueryInvoicesMetadataResponse PurchInvoicesMetadataQuery(DateTime? dateFrom, DateTime? dateTo, int pageOffset = 0, int pageSize = 10) =>
         InvoicesMetadataQuery(new InvoiceQueryFilters()
         {
            DateRange = new InvoiceQueryDateRange()
            {
               From = dateFrom?.KsefApiFormated(true),
               To = dateTo?.KsefApiFormated(true),
               DateType = InvoiceQueryDateType.PermanentStorage,
               RestrictToPermanentStorageHwmDate = true
            },
            SubjectType = InvoiceQuerySubjectType.Subject2
         }, pageOffset, pageSize);

      public QueryInvoicesMetadataResponse PurchInvoicesMetadataQueryAll(DateTime? dateFrom, DateTime? dateTo)
      {
         int pageOffset = 0;
         // Reads pages of 250, raising the offset by one per round, and appends each later page's
         // invoices to the first result's list until a page reports HasMore false.
         var result = PurchInvoicesMetadataQuery(dateFrom, dateTo, pageOffset, 250);

         while (result.HasMore)
         {
            pageOffset++;

            var query = PurchInvoicesMetadataQuery(dateFrom, dateTo, pageOffset, 250);
            result.HasMore = query.HasMore;
            if (query.Invoices?.Count > 0) result.Invoices.AddRange(query.Invoices);
         }

         return result;
      }

      public QueryInvoicesMetadataResponse SalesInvoicesMetadataQuery(DateTime? dateFrom, DateTime? dateTo, int pageOffset = 0, int pageSize = 10) =>
         InvoicesMetadataQuery(new InvoiceQueryFilters()
         {
            DateRange = new InvoiceQueryDateRange()
            {
               From = dateFrom?.KsefApiFormated(true),
               To = dateTo?.KsefApiFormated(true),
               DateType = InvoiceQueryDateType.PermanentStorage,
               RestrictToPermanentStorageHwmDate = true
            },
            SubjectType = InvoiceQuerySubjectType.Subject1
         }, pageOffset, pageSize);

      /// <summary>
      /// Delegates to the generic paging loop with Subject1.
      /// </summary>
      public QueryInvoicesMetadataResponse SalesInvoicesMetadataQueryAll(DateTime? dateFrom, DateTime? dateTo)
         => InvoicesMetadataQueryAll(InvoiceQuerySubjectType.Subject1, dateFrom, dateTo);

      public QueryInvoicesMetadataResponse SalesInvoicesMetadataQueryStr(string dateFrom, string dateTo)
      {
         // An empty or unparsable dateFrom becomes null, while an empty or unparsable dateTo
         // becomes DateTime.Now. Parsing follows the current culture, as it does in the Purch
         // variant below.
         DateTime? dFrom = DateTime.TryParse(dateFrom, out DateTime dF) ? dF : null;
         DateTime dTo = !String.IsNullOrEmpty(dateTo) && DateTime.TryParse(dateTo, out DateTime dT) ? dT : DateTime.Now;

         return InvoicesMetadataQueryAll(InvoiceQuerySubjectType.Subject1, dFrom, dTo);
      }

      public QueryInvoicesMetadataResponse PurchInvoicesMetadataQueryStr(string dateFrom, string dateTo)
      {
         DateTime? dFrom = DateTime.TryParse(dateFrom, out DateTime dF) ? dF : null;
         DateTime dTo = !String.IsNullOrEmpty(dateTo) && DateTime.TryParse(dateTo, out DateTime dT) ? dT : DateTime.Now;

         return InvoicesMetadataQueryAll(InvoiceQuerySubjectType.Subject2, dFrom, dTo);
      }

      public QueryInvoicesMetadataResponse InvoicesMetadataQueryStr(string subjectTypeStr, string dateFrom, string dateTo)
      {
         try
         {
            DateTime? dFrom = DateTime.TryParse(dateFrom, out DateTime dF) ? dF : null;
            DateTime dTo = !String.IsNullOrEmpty(dateTo) && DateTime.TryParse(dateTo, out DateTime dT) ? dT : DateTime.Now;

            // An unknown subject name makes Enum.Parse throw. That exception, like any raised by
            // the queries, is caught into a response whose exception holds the message.
            var subjectType = (InvoiceQuerySubjectType)Enum.Parse(typeof(InvoiceQuerySubjectType), subjectTypeStr);

            return InvoicesMetadataQueryAll(subjectType, dFrom, dTo);
         }
         catch (Exception ex) { return new QueryInvoicesMetadataResponse() { exception = new ResponseException(ex.Message) }; }
      }

      public QueryInvoicesMetadataResponse InvoicesMetadataSingleQuery(string subjectType, string ksefNumber, string issueDate)
      {
         try
         {
            var subjectTypeEnum = (InvoiceQuerySubjectType)Enum.Parse(typeof(InvoiceQuerySubjectType), subjectType);

            // Finds one invoice by its KSeF number, using the issue date as both ends of an
            // Issue-type range. Default paging sends PageSize=10 and no offset.
            var filters = new InvoiceQueryFilters()
            {
               SubjectType = subjectTypeEnum,
               KsefNumber = ksefNumber,
               DateRange = new InvoiceQueryDateRange() { 
                  DateType = InvoiceQueryDateType.Issue, 
                  From = issueDate, 
                  To = issueDate 
               }
            };

            return InvoicesMetadataQuery(filters);
         }
         catch (Exception ex) { return new QueryInvoicesMetadataResponse() { exception = new ResponseException(ex.Message) }; }
      }

      public QueryInvoicesMetadataResponse InvoicesMetadataQueryAll(InvoiceQuerySubjectType subjectType, DateTime? dateFrom, DateTime? dateTo)
      {
         int pageOffset = 0;
         // A null first result is returned as it is. Each later page updates HasMore and appends
         // its invoices: if offsets 0 and 1 report HasMore true and offset 2 reports false, three
         // requests are made.
         var result = InvoicesMetadataQuery(subjectType, dateFrom, dateTo, pageOffset, 250);

         while (result?.HasMore == true)
         {
            pageOffset++;

            var query = InvoicesMetadataQuery(subjectType, dateFrom, dateTo, pageOffset, 250);
            result.HasMore = query.HasMore;
            result.Invoices.AddRange(query.Invoices);
         }

         return result;
      }

      /// <summary>
      /// Builds the same permanent-storage filter as the Purch and Sales variants, with the subject
      /// type passed in.
      /// </summary>
      public QueryInvoicesMetadataResponse InvoicesMetadataQuery(InvoiceQuerySubjectType subjectType, DateTime? dateFrom, DateTime? dateTo, int pageOffset = 0, int pageSize = 10) =>
         InvoicesMetadataQuery(new InvoiceQueryFilters()
         {
            DateRange = new InvoiceQueryDateRange()
            {
               From = dateFrom?.KsefApiFormated(true),
               To = dateTo?.KsefApiFormated(true),
               DateType = InvoiceQueryDateType.PermanentStorage,
               RestrictToPermanentStorageHwmDate = true
            },
            SubjectType = subjectType
         }, pageOffset, pageSize)
         ;

      public QueryInvoicesMetadataResponse FindKsefInvoice(string invoiceId, string invoiceDate, InvoiceQuerySubjectType subjectType)
      {
         // Matches by invoice number, not by KSeF number, with the issue date as both ends of the
         // range; InvoiceGet uses this to find the acquisition date.
         var queryFilters = new InvoiceQueryFilters()
         {
            SubjectType = subjectType,
            InvoiceNumber = invoiceId,
            DateRange = new InvoiceQueryDateRange() { 
               DateType = InvoiceQueryDateType.Issue,
               From = invoiceDate,
               To = invoiceDate
            }
         };
         return InvoicesMetadataQuery(queryFilters);
      }
      public QueryInvoicesMetadataResponse FindKsefInvoiceStr(string invoiceId, string invoiceDate, string subjectType)
      {
         // There is no catch here, so an unknown subject name throws ArgumentException to the
         // caller.
         var subjectEnum = (InvoiceQuerySubjectType)Enum.Parse(typeof(InvoiceQuerySubjectType), subjectType);
         return FindKsefInvoice(invoiceId, invoiceDate, subjectEnum);
      }

      /// <summary>
      /// Checks the export status, then downloads, decrypts and unzips each package part into one
      /// response. The key and IV must be the pair sent when the export was opened.
      /// </summary>
      public InvoiceQueryAsyncStatusGetResponse GetInvoiceQueryAsyncStatus(string queryReferenceNumber, byte[] symmetricKey, byte[] ivBytes, bool generatePdf = false, bool linksOnly = false)
      {
         if (!String.IsNullOrEmpty(queryReferenceNumber))
         {
            try
            {
               var purchQueryAsyncStatusResponse = PurchQueryAsyncStatus(queryReferenceNumber);
               if (purchQueryAsyncStatusResponse.IsSuccessfull())
               {
                  var invoiceQueryAsyncStatusGetResponse = new InvoiceQueryAsyncStatusGetResponse()
                  {
                     Status = purchQueryAsyncStatusResponse.Status
                  };

                  // A successful status other than 200 returns only the status, so a caller sees
                  // no invoices until the status reaches 200.
                  if (purchQueryAsyncStatusResponse.Status.code == 200)
                  {
                     TraceListener.Trace($"Pobrano wyniki zapytania (faktur: {purchQueryAsyncStatusResponse.Package?.InvoiceCount})", OutputCategory.MileStone, true, null, LastWebCommunicationResponse.ApiResponse);
                  }
                  else
                  {
                     return new InvoiceQueryAsyncStatusGetResponse()
                     {
                        Status = purchQueryAsyncStatusResponse.Status
                     };
                  }

                  invoiceQueryAsyncStatusGetResponse.PackageInfo = purchQueryAsyncStatusResponse.Package;

                  if (purchQueryAsyncStatusResponse.Package?.Parts != null)
                  {
                     foreach (var part in purchQueryAsyncStatusResponse.Package.Parts)
                     {
                        var remoteFileStream = GetRemoteFileStream(part.Url);
                        // A part that cannot be downloaded is skipped without any trace.
                        if (remoteFileStream != null)
                        {
                           TraceListener.Trace($"Pobieram zawartość pliku {part.Url} (faktury od {part.OrdinalNumber} do {part.OrdinalNumber})", OutputCategory.Details);
                           var outputZipStream = new MemoryStream();
                           try
                           {
                              // Decrypts with the caller's key and IV. A CryptographicException is
                              // traced and the part skipped, so the result can hold fewer invoices
                              // than the package count.
                              EncryptHelper.DecryptAes256CbcFile(remoteFileStream, outputZipStream, symmetricKey, ivBytes);
                           }
                           catch (System.Security.Cryptography.CryptographicException ex)
                           {
                              TraceListener.Trace($"Błąd odszyfrowania: {ex.Message}", OutputCategory.Error);
                              continue;
                           }

                           var zipTools = new ZipTools(new SharpZipLibZipProvider(), this);
                           var invoicesZipContent = zipTools.GetInvoicesZipContent(outputZipStream, EnvironmentUrl, generatePdf, linksOnly);

                           invoiceQueryAsyncStatusGetResponse.AddInvoices(invoicesZipContent.Invoices);
                           // Invoices accumulate across parts through AddInvoices, but
                           // MetadataResponse is overwritten on each part, so only the last part's
                           // metadata remains.
                           invoiceQueryAsyncStatusGetResponse.MetadataResponse = invoicesZipContent.MetadataResponse;
                        }
                     }
                  }
                  return invoiceQueryAsyncStatusGetResponse;
               }
               else
               {
                  TraceListener.Trace($"{purchQueryAsyncStatusResponse.Status}", OutputCategory.Error, true, null, LastWebCommunicationResponse.ApiResponse);
                  return new InvoiceQueryAsyncStatusGetResponse()
                  {
                     Status = purchQueryAsyncStatusResponse.Status
                  };
               }
            }
            catch (Exception ex)
            {
               // Any other exception is traced here and turned into code -1 by the return below.
               TraceListener.Trace(ex.Message, OutputCategory.Error, true, null);
            }
            return new InvoiceQueryAsyncStatusGetResponse()
            {
               Status = new StatusInfo() { code = -1, description = "Błąd pobierania statusu" }
            };
         }
         else return new InvoiceQueryAsyncStatusGetResponse()
         {
            Status = new StatusInfo() { code = 400, description = "Nie podano referencji wyszukiwanias" }
         };
      }


      public QueryPersonalPermissionsResponse GetMyPrivilleges(string vatNum, int pageOffset = 0, int pageSize = 10)
      {
         var req = _environmentUrl + "/api/v2/permissions/query/personal/grants";

         // vatNum fills both the context and the target identifier, each typed as NIP.
         var queryRequest = new PersonalPermissionsQueryRequest()
         {
            ContextIdentifier = new PersonalPermissionsContextIdentifier()
            {
               Type = PersonalPermissionsContextIdentifierType.Nip,
               Value = vatNum,
            },
            TargetIdentifier = new PersonalPermissionsTargetIdentifier()
            {
               Type = PersonalPermissionsTargetIdentifierType.Nip,
               Value = vatNum
            }
         };

         // The paging parameters are always appended, even when zero.
         req = AddToQueryString(req, "PageOffset", pageOffset);
         req = AddToQueryString(req, "PageSize", pageSize);
         var json = queryRequest.ToJson();

         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());

         var queryResult = JsonConvert.DeserializeObject<QueryPersonalPermissionsResponse>(rd.ApiResponse);
         return queryResult;
      }

      public QueryEntityRolesResponse GetEntityRoles(int pageOffset = 0, int pageSize = 10)
      {
         var req = _environmentUrl + "/api/v2/permissions/query/entities/roles";
         // Always appended, so the defaults give .../roles?PageOffset=0&PageSize=10.
         req = AddToQueryString(req, "PageOffset", pageOffset);
         req = AddToQueryString(req, "PageSize", pageSize);

         var rd = DoGetRequestWrapper(req, null, CurrentBearerAuthToken());

         var queryResult = JsonConvert.DeserializeObject<QueryEntityRolesResponse>(rd.ApiResponse);
         return queryResult;
      }

      #endregion widocznosc faktur


      #region sesja online

      public OpenOnlineSessionResponse InteractiveSessionOpen(Faktura faktura)
      {
         string fullUrl = _environmentUrl + "/api/v2/sessions/online";

         // A null here, when no certificate was found, returns null before any request is sent;
         // the form code below is copied from the invoice header.
         var info = SymmetricKeyInfo(PublicKeyCertificateUsage.SymmetricKeyEncryption);
         if (info == null) return null;
         var request = new OpenOnlineSessionRequest()
         {
            FormCode = new FormCode()
            {
               SchemaVersion = faktura.Naglowek.KodFormularza.wersjaSchemy,
               SystemCode = faktura.Naglowek.KodFormularza.kodSystemowy,
               Value = faktura.Naglowek.KodFormularza.Value.ToString()
            },
            Encryption = new EncryptionInfo()
            {
               EncryptedSymmetricKey = info.SymmetricKeyCrypted,
               InitializationVector = Convert.ToBase64String(info.InitializationVector.HexStringToByteArray())
            }
         };
         var jsonString = request.ToJson();

         // Opening a session uses the SendAuth token variant.
         var rd = DoPostRequestWrapper(fullUrl, jsonString, "POST", null, CurrentBearerAuthToken(Key2ProxySend.SendAuth));

         if (!string.IsNullOrEmpty(rd?.ApiResponse))
         {
            var deserializedOpenOnlineSessionResponse = JsonConvert.DeserializeObject<OpenOnlineSessionResponse>(rd.ApiResponse);
            if (deserializedOpenOnlineSessionResponse != null)
            {
               // The plain hex key and IV are kept on the response so InvoiceSend(Faktura) and
               // ProcessSingleInvoiceSending can encrypt with the same key the server received in
               // encrypted form.
               deserializedOpenOnlineSessionResponse.KeyParameters = new KeyParameters()
               {
                  IV = info.InitializationVector,
                  Key = info.SymmetricKey
               };
            }
            return deserializedOpenOnlineSessionResponse;
         }
         else
         {
            ReportError($"Błąd otwierania sesji interaktywnej: {rd?.ErrorMessage}");
            return null;
         }
      }

      /// <summary>
      /// Sprawdza, czy istnieje otwarta sesja interaktywna. Gdy nie znajduje otwuartej sesji, otwiera nową.
      /// </summary>
      /// <param name="faktura"></param>
      /// <returns></returns>
      public OpenOnlineSessionResponse SessionInitOrUseOpened(Faktura faktura)
      {
         // Sprawdź, czy sesja przypadkiem jest otwarta
         if (LastOpenOnlineSessionResponse != null && LastOpenOnlineSessionResponse.IsValid)
         {
            var lastStatus = GetSessionStatus(LastOpenOnlineSessionResponse.ReferenceNumber, true);
            // The stored session is reused only when its status maps to Active, which is code 100
            // under SessionSummary, and the status response is valid. Otherwise a new session is
            // opened and replaces the stored one, which may then be null.
            if (StatusInterpreted(lastStatus.Status?.code, SessionStatusPurpose.SessionSummary) != SessionStatusInterpretation.Active || !lastStatus.IsValid)
            {
               var newSession = InteractiveSessionOpen(faktura);
               LastOpenOnlineSessionResponse = newSession;
            }
         }
         else
         {
            LastOpenOnlineSessionResponse = InteractiveSessionOpen(faktura);
         }

         // A null here means opening failed; the error is reported and null is returned.
         if (LastOpenOnlineSessionResponse == null) ReportError("Błąd otwarcia sesji interaktywnej");
         return LastOpenOnlineSessionResponse;
      }

      public InteractiveInvoiceSendResults ProcessSingleInvoiceSending(Faktura faktura, bool waitForConfirmation = true)
      {
         var interactiveInvoiceSendResults = new InteractiveInvoiceSendResults(faktura);

         // Otwórz nową sesję interaktywną
         var openSessionResponse = SessionInitOrUseOpened(faktura);
         interactiveInvoiceSendResults.OpenOnlineSessionResponse = openSessionResponse;
         // LastWebCommunicationResponse is read right after each step and stored under that step's
         // key, so each read must stay directly after its own call.
         interactiveInvoiceSendResults.ApiResponses.Add("OpenOnlineSession", LastWebCommunicationResponse?.ApiResponse);
         if (openSessionResponse == null || !openSessionResponse.IsValid)
         {
            interactiveInvoiceSendResults.ErrorMessage = "Nie udało się otworzyć sesji interaktywnej.";
            return interactiveInvoiceSendResults;
         }

         // Sprawdź status sesji. Poczekaj, aż sesja rozpocznie się poprawnie
         var openSessionStatusResponse = EnsureSessionOpen(openSessionResponse.ReferenceNumber, 3, 500);
         interactiveInvoiceSendResults.ApiResponses.Add("OpenSessionStatus", LastWebCommunicationResponse?.ApiResponse);
         if (StatusInterpreted(openSessionStatusResponse?.Status?.code, SessionStatusPurpose.SessionSummary) == SessionStatusInterpretation.Active)
         {
            // Wyślij fakturę
            var sendFakturaResponse = InvoiceSend(faktura, openSessionResponse.KeyParameters, false);
            interactiveInvoiceSendResults.ApiResponses.Add("InvoiceSend", LastWebCommunicationResponse?.ApiResponse);
            // When sending fails, nothing further runs: the session is not closed and ErrorMessage
            // stays unset, so only the raw reply stored under InvoiceSend shows the failure.
            if (sendFakturaResponse.IsSuccessfull())
            {
               // Zamknij wsysłkę
               var sessionCloseResponse = InteractiveSessionClose(openSessionResponse.ReferenceNumber);
               interactiveInvoiceSendResults.ApiResponses.Add("SessionClose", LastWebCommunicationResponse?.ApiResponse);
               if (sessionCloseResponse.Successfull)
               {
                  // odczekaj żeby faktura zdążyła być przetworzona
                  Thread.Sleep(1000);

                  // pobierz status sesji
                  interactiveInvoiceSendResults.SessionStatusResponse = GetSessionStatus(openSessionResponse.ReferenceNumber, false);
                  interactiveInvoiceSendResults.ApiResponses.Add("SessionStatusAfter", LastWebCommunicationResponse?.ApiResponse);
                  // pobierz status faktury
                  var sessionInvoiceResponse = GetSessionInvoicesStatus(openSessionResponse.ReferenceNumber);
                  interactiveInvoiceSendResults.SessionInvoicesResponse = sessionInvoiceResponse;
                  interactiveInvoiceSendResults.ApiResponses.Add("SessionInvoiceStatus", LastWebCommunicationResponse?.ApiResponse);
               }
            }
         }
         else
         {
            interactiveInvoiceSendResults.SessionStatusResponse = openSessionStatusResponse;
            interactiveInvoiceSendResults.ErrorMessage = "Nie udało się otworzyć sesji interaktywnej.";
         }

         return interactiveInvoiceSendResults;
      }

      /// <summary>
      /// Sleeps before every check, so even the first check waits checkoutsDelayMs. The loop runs
      /// at least once, even for a limit of 0 or less, and stops early on Active. It returns the
      /// last status read, Active or not; a limit of 3 means at most three GETs.
      /// </summary>
      private SessionStatusResponse EnsureSessionOpen(string sessionRefNumber, int checksLimit = 3, int checkoutsDelayMs = 500)
      {
         SessionStatusResponse openSessionStatusResponse = null;

         int attempt = 0;
         do
         {
            Thread.Sleep(checkoutsDelayMs);
            openSessionStatusResponse = GetSessionStatus(sessionRefNumber, false);
            if (StatusInterpreted(openSessionStatusResponse.Status?.code, SessionStatusPurpose.SessionSummary)
               == SessionStatusInterpretation.Active) break;
         }
         while (++attempt < checksLimit);

         return openSessionStatusResponse;
      }
      #endregion sesja onlie

      #region obsługa http

      /// <summary>
      /// Dopisuje parametr <paramref name="value"/> o nazwie <paramref name="key"/> do parametrów HTTP GET tworzących query string.
      /// </summary>
      /// <param name="url"></param>
      /// <param name="key"></param>
      /// <param name="value"></param>
      /// <returns></returns>
      public static string AddToQueryString(string url, string key, object value)
      {
         // A question mark anywhere in the URL counts as an existing query. For example, /tokens
         // plus Status=Active gives /tokens?Status=Active, and adding PageSize=10 then gives
         // /tokens?Status=Active&PageSize=10.
         if (!url.Contains("?"))
         {
            url += "?";
         }
         else
         {
            url += "&";
         }

         // Neither the key nor the value is escaped, so callers must escape text themselves, as
         // FetchKsefInvoice does for customWkHtmlParams.
         url += string.Format("{0}={1}", key, value);
         return url;
      }

      /// <summary>
      /// Turns every public property of the query object into a parameter. Null values and empty
      /// strings are skipped, booleans are written in lowercase, and collections repeat the key
      /// once per item. For example, Statuses [A, B] becomes "Statuses=A&amp;Statuses=B".
      /// ContinuationToken is left out: the API takes it in the x-continuation-token header.
      /// </summary>
      public static string AddQueryToQueryString(string url, object query)
      {
         // Reflection reads every public property, including those of anonymous objects: new {
         // linksOnly } yields linksOnly=false.
         var properties = query.GetType().GetProperties();
         foreach (PropertyInfo x in properties)
         {
            var val = x.GetValue(query, null);
            if (val != null && x.Name != "ContinuationToken")
            {
               // Non-string values pass this test, and strings pass only when non-empty, so an
               // empty ksefNumber is dropped.
               if (!(x.PropertyType == typeof(string)) || !string.IsNullOrEmpty((string)val))
               {
                  if (x.PropertyType == typeof(bool))
                  {
                     // bool formats as True or False, which is lowered to true or false.
                     url = AddToQueryString(url, x.Name, string.Format("{0}", (bool)val).ToLower());
                  }
                  else if (EnumerableReflectionUtils.IsEnumerableProperty(x))
                  {
                     foreach (object eval in EnumerableReflectionUtils.EnumerateProperty(x, query))
                     {
                        // Each item is added under the same key through its ToString, so enum
                        // items appear by name.
                        url = AddToQueryString(url, x.Name, eval.ToString());
                     }
                  }
                  else
                  {
                     url = AddToQueryString(url, x.Name, string.Format("{0}", val));
                  }
               }
            }
         }
         return url;
      }

      #endregion obsługa http

      #region customowe
      /// <summary>
      /// Pobierz plik o adresie przechowywanym w odpowiedzi AKD.
      /// </summary>
      /// <param name="url"></param>
      /// <param name="path"></param>
      /// <returns></returns>
      public string DownloadFile(string url, string path)
      {
         var rd = DoWebRequest("GET", url, string.Empty, "application/octet-stream");
         if (rd.Successfull)
         {
            // A null path becomes an empty string, which File.WriteAllBytes rejects with an
            // ArgumentException. Success returns the path; a failed request returns null without
            // writing anything.
            File.WriteAllBytes(path ?? "", rd.ApiData);
            return path;
         }
         else
         {
            return null;
         }
      }

      /// <summary>
      /// Pobierz plik o adresie przechowywanym w odpowiedzi AKD.
      /// </summary>
      /// <param name="url"></param>
      /// <returns></returns>
      public MemoryStream GetRemoteFileStream(string url)
      {
         var rd = DoWebRequest("GET", url, string.Empty, "application/octet-stream");
         if (rd.Successfull)
         {
            // The stream wraps the downloaded array starting at position 0. A failed request
            // returns null, which GetInvoiceQueryAsyncStatus treats as a part to skip.
            return new MemoryStream(rd.ApiData);
         }
         else
         {
            return null;
         }
      }

      #endregion customowe

      #region tokeny

      public GenerateTokenResponse GenerateKsefToken(string description = null)
      {
         // The default token rights are InvoiceRead and InvoiceWrite, and the default description
         // is "VS " followed by the local time in the current culture's format.
         var request = new GenerateTokenRequest()
         {
            permissions = new List<TokenPermissionType>() { TokenPermissionType.InvoiceRead, TokenPermissionType.InvoiceWrite },
            description = description ?? $"VS {DateTime.Now}"
         };

         return GenerateKsefToken(request);
      }

      public GenerateTokenResponse GenerateKsefToken(GenerateTokenRequest request)
      {
         var req = _environmentUrl + "/api/v2/tokens";
         var json = request.ToJson();
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());
         var deserializedResponse = JsonConvert.DeserializeObject<GenerateTokenResponse>(rd.ApiResponse);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return deserializedResponse;
      }

      public QueryTokensResponse GetKsefTokens(GetTokenQueryParameters query)
      {
         var req = _environmentUrl + "/api/v2/tokens";
         // Every query property except ContinuationToken becomes a parameter; set
         // query.ContinuationToken to read a later page through the header.
         req = AddQueryToQueryString(req, query);
         var json = DoGetPageRequest(req, query.ContinuationToken);
         var tokensQueryResponse = JsonConvert.DeserializeObject<QueryTokensResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return tokensQueryResponse;
      }

      public TokenStatusResponse GetKsefTokenStatus(string referenceNumber)
      {
         var req = _environmentUrl + "/api/v2/tokens/" + referenceNumber;
         var json = DoGetRequestWrapper(req, string.Empty, CurrentBearerAuthToken()).ApiResponse;
         var tokensStatusResponse = JsonConvert.DeserializeObject<TokenStatusResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return tokensStatusResponse;
      }

      public WebCommunicationResponse RevokeKsefToken(string referenceNumber)
      {
         var req = _environmentUrl + "/api/v2/tokens/" + referenceNumber;
         // Sends an HTTP DELETE with an empty body through the POST helper, which takes the method
         // as a parameter. The raw result is returned without deserializing or logging.
         var rd = DoPostRequestWrapper(req, string.Empty, "DELETE", null, CurrentBearerAuthToken());
         return rd;
      }

      #endregion

      #region kody uwierzytelniające

      public CertificateLimitsResponse GetCertificatesLimits()
      {
         var req = _environmentUrl + "/api/v2/certificates/limits";
         var json = DoGetRequestWrapper(req, string.Empty, CurrentBearerAuthToken()).ApiResponse;
         var currentLimitsResponse = JsonConvert.DeserializeObject<CertificateLimitsResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return currentLimitsResponse;
      }

      public CertificateEnrollmentDataResponse GetCertificatesEnrollmentData()
      {
         var req = _environmentUrl + "/api/v2/certificates/enrollments/data";
         var json = DoGetRequestWrapper(req, string.Empty, CurrentBearerAuthToken()).ApiResponse;
         var certificateEnrollmentDataResponse = JsonConvert.DeserializeObject<CertificateEnrollmentDataResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return certificateEnrollmentDataResponse;
      }

      public EnrollCertificateResponse SendCertificatesEnrollment(string certificateName, KsefCertificateType certificateType, string csr)
      {
         var req = _environmentUrl + "/api/v2/certificates/enrollments";
         var request = new EnrollCertificateRequest()
         {
            certificateType = certificateType,
            certificateName = certificateName,
            csr = csr
         };
         var json = request.ToJson();
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());
         var enrollCertificateResponse = JsonConvert.DeserializeObject<EnrollCertificateResponse>(rd.ApiResponse);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return enrollCertificateResponse;
      }

      public CertificateEnrollmentStatusResponse GetCertificatesEnrollmentStatus(string referenceNumber)
      {
         var req = _environmentUrl + "/api/v2/certificates/enrollments/" + referenceNumber;
         var json = DoGetRequestWrapper(req, string.Empty, CurrentBearerAuthToken()).ApiResponse;
         var certificateEnrollmentStatusResponse = JsonConvert.DeserializeObject<CertificateEnrollmentStatusResponse>(json);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return certificateEnrollmentStatusResponse;
      }

      public RetrieveCertificatesResponse GetCertificates(List<string> certificateSerialNumbers)
      {
         var req = _environmentUrl + "/api/v2/certificates/retrieve";
         // The serial numbers are posted as a list in the JSON body.
         var request = new RetrieveCertificatesRequest()
         {
            certificateSerialNumbers = certificateSerialNumbers
         };
         var json = request.ToJson();
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());
         var retrieveCertificatesResponse = JsonConvert.DeserializeObject<RetrieveCertificatesResponse>(rd.ApiResponse);
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return retrieveCertificatesResponse;
      }

      public WebCommunicationResponse RevokeCertificate(string certificateSerialNumber, CertificateRevocationReason revocationReason)
      {
         // The serial number goes into the path unescaped; the raw result is returned after
         // logging.
         var req = _environmentUrl + "/api/v2/certificates/" + certificateSerialNumber + "/revoke";
         var request = new RevokeCertificateRequest()
         {
            revocationReason = revocationReason
         };
         var json = request.ToJson();
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return rd;
      }

      public QueryCertificatesResponse CertificatesQuery(QueryCertificatesRequest request, int pageSize = 10, int pageOffset = 0)
      {
         var req = _environmentUrl + "/api/v2/certificates/query";
         // The parameters are in pageSize, pageOffset order, the reverse of InvoicesMetadataQuery,
         // and both are always appended, even when zero.
         req = AddToQueryString(req, "PageSize", pageSize);
         req = AddToQueryString(req, "PageOffset", pageOffset);
         var json = request.ToJson();
         var rd = DoPostRequestWrapper(req, json, "POST", null, CurrentBearerAuthToken());
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         return JsonConvert.DeserializeObject<QueryCertificatesResponse>(rd.ApiResponse);
      }
      #endregion kody uwierzytelniające

      #region wizualizacje

      public InvoiceVisualization GenerateInvoiceVisualization(KsefInvoiceContainer ksefInvoiceContainer, bool offline, bool linksOnly = false)
      {
         var uri = new Uri(ProxyUrl);
         // Only the scheme, host and a non-default port of ProxyUrl are kept, and any path is
         // replaced. Ports 80 and 443 are dropped whatever the scheme, so a proxy on port 8443
         // keeps ":8443" before /InvoicePdf/....
         var portString = uri.Port != 80 && uri.Port != 443 ? $":{uri.Port}" : string.Empty;
         string url = uri.Scheme + "://" + uri.Host + portString + "/InvoicePdf/" + (offline ? "OfflineInvoice" : "InvoiceVisualization");
         url = AddQueryToQueryString(url, new { linksOnly });

         var json = ksefInvoiceContainer.ToJson();

         // Uses the SendOffline token variant for both online and offline visualizations.
         var rd = DoPostRequestWrapper(url, json, "POST", null, CurrentBearerAuthToken(Key2ProxySend.SendOffline));


         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         if (!string.IsNullOrEmpty(rd?.ApiResponse))
         {
            return JsonConvert.DeserializeObject<InvoiceVisualization>(rd.ApiResponse);
         }
         else return null;

      }
      public InvoiceVisualization GenerateCustomVisualization(string xml, bool linksOnly = false)
      {
         var uri = new Uri(ProxyUrl);
         var portString = uri.Port != 80 && uri.Port != 443 ? $":{uri.Port}" : string.Empty;
         // Uses the same proxy URL rule as GenerateInvoiceVisualization, posting the raw XML
         // wrapped in GenerateVisualizationRequest.
         string url = uri.Scheme + "://" + uri.Host + portString + "/InvoicePdf/GenerateVisualization";
         url = AddQueryToQueryString(url, new { linksOnly });
         var request = new GenerateVisualizationRequest()
         {
            Xml = xml
         };
         var json = request.ToJson();
         var rd = DoPostRequestWrapper(url, json, "POST", null, CurrentBearerAuthToken(Key2ProxySend.SendOffline));
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         if (!string.IsNullOrEmpty(rd?.ApiResponse))
         {
            return JsonConvert.DeserializeObject<InvoiceVisualization>(rd.ApiResponse);
         }
         else return null;

      }
      public InvoiceVisualization InvoiceOfflineGenerate(KsefInvoiceContainer ksefInvoiceContainer, bool linksOnly = false)
      {
         return GenerateInvoiceVisualization(ksefInvoiceContainer, true, linksOnly);
      }

      public InvoiceVisualization FetchKsefInvoice(string ksefNumber, bool linksOnly = false, string customWkHtmlParams = null, bool fetchFakturaObject = false) {

         var uri = new Uri(ProxyUrl);
         var portString = uri.Port != 80 && uri.Port != 443 ? $":{uri.Port}" : string.Empty;
         string url = uri.Scheme + "://" + uri.Host + portString + "/InvoicePdf/FetchKsefInvoice";
         // ksefNumber goes through AddQueryToQueryString unescaped, while customWkHtmlParams below
         // is escaped with Uri.EscapeDataString.
         url = AddQueryToQueryString(url, new { linksOnly, ksefNumber });

         if (!String.IsNullOrEmpty(customWkHtmlParams)) url = AddToQueryString(url, "customWkHtmlParams", Uri.EscapeDataString(customWkHtmlParams));

         // Posts an empty body with the SendAuth token variant.
         var rd = DoPostRequestWrapper(url, String.Empty, "POST", null, CurrentBearerAuthToken(Key2ProxySend.SendAuth));
         saveLogIfConfigured(MethodBase.GetCurrentMethod().Name);
         if (!string.IsNullOrEmpty(rd?.ApiResponse))
         {
            try
            {
               var iVis = JsonConvert.DeserializeObject<InvoiceVisualization>(rd.ApiResponse);

               // With fetchFakturaObject set, the inline Xml is parsed first; XmlPath is read from
               // local disk only when Xml is empty and the file exists.
               if (fetchFakturaObject && iVis is object)
               {
                  if (!String.IsNullOrEmpty(iVis.Xml)) iVis.Faktura = Faktura.LoadFromXml(iVis.Xml);
                  else if (!String.IsNullOrEmpty(iVis.XmlPath) && File.Exists(iVis.XmlPath)) iVis.Faktura = Faktura.LoadFromXml(File.ReadAllText(iVis.XmlPath));
               }
               return iVis;
            }
            catch (Exception ex)
            {
               // A deserialization or XML parse error returns a visualization carrying the
               // exception info instead of throwing.
               return new InvoiceVisualization().AddExceptionInfo("DeserializeError", "FetchKsefInvoice", ex);
            }
         }
         else return null; 
         
      }

      public InvoiceVisualization GetVisualization(Faktura faktura, string ksefNumber, bool offline = false)
      {
         try
         {
            KsefInvoiceContainer invoiceContainer = null;
            KsefCertificateContainer offlineCertificate = null;
            if (offline)
            {
               // Offline mode needs both the offline certificate and its key in AuthDataContainer.
               // A missing one throws, and the catch below turns that into exception info.
               if (String.IsNullOrEmpty(AuthDataContainer?.KsefCertificateOffline) || String.IsNullOrEmpty(AuthDataContainer?.KsefCertificateOfflineKey))
                  throw new Exception("Brak certyfikatu offline w danych uwierzytelniających");

               offlineCertificate = new KsefCertificateContainer()
               {
                  Certificate = AuthDataContainer.KsefCertificateOffline,
                  Key = AuthDataContainer.KsefCertificateOfflineKey,
                  KeyPassword = AuthDataContainer.KsefCertificateOfflineKeyPassword,
                  CertificateType = KsefCertificateType.Offline,
                  CertificateSerialNumber = AuthDataContainer.KsefCertificateOfflineSerialNumber
               };
               invoiceContainer = KsefInvoiceContainer.CreateOfflineInvoice(faktura, offlineCertificate);
               invoiceContainer.PrepareQrCodeData(EnvironmentUrl);
            }
            else
            {
               invoiceContainer = KsefInvoiceContainer.CreateVisualizationInvoice(faktura, ksefNumber);
               // Online visualizations get QR data only when the container has a reference number;
               // linksOnly is always true in the call below.
               if (!String.IsNullOrEmpty(invoiceContainer?.referenceNumber)) invoiceContainer.PrepareQrCodeData(EnvironmentUrl);
            }
            return GenerateInvoiceVisualization(invoiceContainer, offline, true);
         }
         catch (Exception ex)
         {
            return new InvoiceVisualization().AddExceptionInfo("GenerateVisualizationError", "GetVisualization", ex);
         }
      }
      #endregion wizualizacje

      #region helpery
      /// <summary>
      /// Parses with the current culture; empty or unparsable text gives null.
      /// </summary>
      public DateTime? CreateDateTime(string text) =>
         !String.IsNullOrEmpty(text) && DateTime.TryParse(text, out DateTime output) ? output : null;

      /// <summary>
      /// Parses with the current culture, so the decimal separator follows that culture; empty or
      /// unparsable text gives null.
      /// </summary>
      public decimal? CreateDecimal(string text) =>
         !String.IsNullOrEmpty(text) && decimal.TryParse(text, out decimal output) ? output : null;
      #endregion helpery

      #endregion metody ogólne
   }
}
