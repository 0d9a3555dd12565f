namespace Talberix.KSeF.Sessions
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using Talberix.KSeF.Base;
    using Talberix.KSeF.Communication;
    using Talberix.KSeF.Communication.Enums;
    using Talberix.KSeF.Crypt;
    using Talberix.KSeF.Extensions;

    public class Session : WebCommunicationBase
    {
    #region VARIABLES
    protected KsefEnvironment _env;
    protected string _environmentUrl;
    protected string _sessionReferenceNumber;
    private AuthDataContainer _authDataContainer;
    protected string symmetricKey;
    protected string currentIV;
    private AuthenticationService _authenticationService;
    private List<string> logCommunicationEvents;
    private string tempFolder;
    protected KeyParameters keyParameters;
    private List<PublicKeyCertificate> publicKeyCertificates;
    protected IXades customXadesService;
    private OpenOnlineSessionResponse lastOpenOnlineSessionResponse;

    /// <summary>
    /// Inicjalizator domyślny
    /// </summary>
    public Session()
    {
    }

    /// <summary>
    /// Inicjalizator domyślny
    /// </summary>
    /// <param name="env">Środowisko KSeF</param>
    public Session(KsefEnvironment env)
    {
        // An environment outside PROD, DEMO and TEST is rejected, so _environmentUrl is never left
        // empty by this constructor.
        _env = env; switch (env)
        {
            case KsefEnvironment.PROD:
                _environmentUrl = "https://api.ksef.mf.gov.pl";
                break;
            case KsefEnvironment.DEMO:
                _environmentUrl = "https://api-demo.ksef.mf.gov.pl";
                break;
            case KsefEnvironment.TEST:
                _environmentUrl = "https://api-test.ksef.mf.gov.pl";
                break;
            default:
                throw new Exception("Nie wskazano środowiska KSEF");
        }
    }

    /// <summary>
    /// Inicjalizator dowolny
    /// </summary>
    /// <param name="baseUrl">Adres bazowy</param>
    public Session(string baseUrl)
    {
        _environmentUrl = baseUrl;
    }

    /// <summary>
    /// Adres środowiska
    /// </summary>
    public string EnvironmentUrl { get => _environmentUrl; set => _environmentUrl = value; }

    /// <summary>
    /// Referencja sesji
    /// </summary>
    public string SessionReferenceNumber { get => _sessionReferenceNumber; }

    /// <summary>
    /// Kontekst otwarcia połączenia
    /// </summary>
    public AuthDataContainer AuthDataContainer
    {
        // The container is created on first read, so it is never null through this property.
        get
        {
            if (_authDataContainer == null)
            {
                _authDataContainer = new AuthDataContainer();
            }
            return _authDataContainer;
        }
        set { _authDataContainer = value; }
    }

    /// <summary>
    /// Klucz wymiany symetrycznej
    /// </summary>
    public string SymmetricKey { get => symmetricKey; set => symmetricKey = value; }

    /// <summary>
    /// IV wymiany symetrycznej
    /// </summary>
    public string CurrentIV { get => currentIV; set => currentIV = value; }

    /// <summary>
    /// Lista metod do logowania
    /// </summary>
    public List<string> LogCommunicationEvents
    {
        get
        {
            if (logCommunicationEvents == null)
            {
                logCommunicationEvents = new List<string>();
            }
            return logCommunicationEvents;
        }
        set { logCommunicationEvents = value; }
    }

    /// <summary>
    /// Folder tymczasowy
    /// </summary>
    public string TempFolder { get => tempFolder; set => tempFolder = value; }

    /// <summary>
    /// Zestaw kluczy symetrycznych
    /// </summary>
    public KeyParameters KeyParameters { set => keyParameters = value; }

    /// <summary>
    /// Kolekcja publicznych certyfikatów
    /// </summary>
    public List<PublicKeyCertificate> PublicCertificates
    {
        get
        {
            if (publicKeyCertificates == null)
            {
                publicKeyCertificates = new List<PublicKeyCertificate>();
            }
            return publicKeyCertificates;
        }
        set { publicKeyCertificates = value; }
    }

    /// <summary>
    /// Fasada do certyfikatów w tablicy
    /// </summary>
    [JsonIgnore]
    public PublicKeyCertificate[] PublicCertificatesArray
    {
        get
        {
            return PublicCertificates?.ToArray();
        }
    }

    /// <summary>
    /// Ilość certyfikatów
    /// </summary>
    [JsonIgnore]
    public int PublicCertificatesCount
    {
        get
        {
            return PublicCertificates?.Count ?? 0;
        }
    }

    /// <summary>
    /// Pobierz element po indeksie
    /// </summary>
    /// <param name="index">Indeks</param>
    /// <returns>Element z kolekcji</returns>
    public PublicKeyCertificate PublicCertificatesItem(int index)
    {
        // Returns null for an index at or past the end of the list.
        if (PublicCertificates?.Count > index)
        {
            return PublicCertificates?[index];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Bieżące podprzedsiębiorstwo dla którego jest otwarta sesja
    /// </summary>
    public string ContextVatNum { get; set; }

    /// <summary>
    /// Limit sprawdzania statusu sesji, zanim zacznie rzucać wyjątek
    /// </summary>
    public int OpeningWaitingRetriesLimit { get; set; } = 3;

    /// <summary>
    /// Czas (w ms) pomiędzy kolejnymi sprawdzaniami
    /// </summary>
    public int OpeningWaitingRetriesDelay { get; set; } = 2000;

    /// <summary>
    /// Naziwsko bieżącej metody
    /// </summary>
    /// <returns>string</returns>
    private string currentMethodName()
    {
        return System.Reflection.MethodBase.GetCurrentMethod().Name;
    }

    /// <summary>
    /// Metoda powinna być debugowana w trakcie wykonania
    /// </summary>
    /// <param name="methodName">Nazwa metody</param>
    /// <returns>bool</returns>
    private bool isMethodSetForLogging(string methodName)
    {
        // The entry "*" turns on logging for every method name.
        return (LogCommunicationEvents.Any(m => m == methodName) || LogCommunicationEvents.Any(m => m == "*"));
    }

    /// <summary>
    /// Dodaj do listy metod do debugowania
    /// </summary>
    public void AddLoggedEvent(string methodName)
    {
        LogCommunicationEvents.Add(methodName);
    }

    /// <summary>
    /// Zamienniki serwisu Xades dla niestandardowych plików certyfikatów
    /// </summary>
    /// <value cref="IXades"></value>
    public IXades CustomXadesService { get => customXadesService; set => customXadesService = value; }

    /// <summary>
    /// Ostatnia odpowiedź na OpenOnlineSessionReq
    /// </summary>
    public OpenOnlineSessionResponse LastOpenOnlineSessionResponse { get => lastOpenOnlineSessionResponse; set => lastOpenOnlineSessionResponse = value; }
    #endregion VARIABLES
    #region METHODS

    /// <summary>
    /// Własny wrapper wysyłania żądania POST z komunikacją proxy
    /// </summary>
    /// <param name="url"></param>
    /// <param name="request"></param>
    /// <param name="method"></param>
    /// <param name="forcedContentType"></param>
    /// <param name="token"></param>
    /// <returns></returns>
    public WebCommunicationResponse DoPostRequestWrapper(string url, object request, string method = "POST", string forcedContentType = null, string token = null)
    {
        var retVal = DoWebRequestPOST(url, request, method, forcedContentType, token);
        // Only LastAuthenticationTokens is copied from the container the proxy sends back. All
        // other container fields on this side stay as they are.
        if (retVal?.LastResponseHeaders != null)
        {
            if (!string.IsNullOrEmpty(retVal?.LastResponseHeaders["AuthContainerAfter"]))
            {
                AuthDataContainer cert = AuthDataContainer.constructFromHeader(retVal?.LastResponseHeaders["AuthContainerAfter"]);
                AuthDataContainer.LastAuthenticationTokens = cert.LastAuthenticationTokens;
            }
        }
        return retVal;
    }

    /// <summary>
    /// Własny wrapper wysyłania żądania GET z komunikacją proxy
    /// </summary>
    /// <param name="url"></param>
    /// <param name="parameters"></param>
    /// <param name="authorizationToken"></param>
    /// <returns></returns>
    public WebCommunicationResponse DoGetRequestWrapper(string url, string parameters = null, string authorizationToken = null, string forcedContentType = null)
    {
        var retVal = DoWebRequestGET(url, parameters, authorizationToken, forcedContentType);
        if (retVal?.LastResponseHeaders != null)
        {
            if (!string.IsNullOrEmpty(retVal?.LastResponseHeaders["AuthContainerAfter"]))
            {
                AuthDataContainer cert = AuthDataContainer.constructFromHeader(retVal?.LastResponseHeaders["AuthContainerAfter"]);
                AuthDataContainer.LastAuthenticationTokens = cert.LastAuthenticationTokens;
            }
        }
        return retVal;
    }

    /// <summary>
    /// Zapisz log jeżeli zdefiniowano lokalizację tymczasową i nazwa metody pasuje do tych które mają być zapisane
    /// </summary>
    /// <param name="methodName">Nazwa metody</param>
    /// <param name="additionalInfo">Dodatkowy tekst</param>
    public void saveLogIfConfigured(string methodName, string additionalInfo = "")
    {
        // Logging is quietly off while no temp folder is set. saveToLog throws in that case
        // instead.
        if (string.IsNullOrEmpty(TempFolder))
        {
            return;
        }
        if (isMethodSetForLogging(methodName))
        {
            saveToLog(methodName, additionalInfo);
        }
    }

    /// <summary>
    /// Zapisz log
    /// </summary>
    /// <param name="methodName">Nazwa metody</param>
    /// <param name="additionalInfo">Dodatkowy tekst</param>
    protected void saveToLog(string methodName, string additionalInfo = "")
    {
        if (string.IsNullOrEmpty(TempFolder))
        {
            throw new Exception("Nie zdefiniowano folderu tymczasowego!");
        }
        // Files go into TempFolder\yyyy\yyyy-MM-dd, for example ...\2024\2024-03-05. A file with
        // the same method name and extra text is overwritten within the same day.
        string finalTempFolder = Path.Combine(TempFolder, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"));
        DirectoryHelper.CreateDirsIfNotExists(finalTempFolder);
        SaveLastRequestToFile(Path.Combine(finalTempFolder, $"{methodName}{additionalInfo}.txt"));
    }

    /// <summary>
    /// Zwróć ważny token autoryzujący
    /// </summary>
    /// <param name="sendKeys">Wymuszenie wysłania kluczy w proxy</param>
    public string CurrentBearerAuthToken(Key2ProxySend sendKeys = Key2ProxySend.None)
    {
        // A new AuthenticationService is built on every call, so it sees the current state of this
        // session.
        _authenticationService = new AuthenticationService(this);
        if (!this.UseProxy)
        {
            return _authenticationService.FetchBearerAuthToken();
        }
        else
        {
            // The AuthContainer header is replaced on every call so that the proxy always gets the
            // current container, including freshly stored tokens. The other headers below are
            // added only when they are missing, so values already present are kept.
            if (RequestHeaders.ContainsKey("AuthContainer"))
            {
                RequestHeaders.Remove("AuthContainer");
            }

            RequestHeaders.Add("AuthContainer", AuthDataContainer.ToBase64Header());
            // Zawsze musi być atrybut z NIP podmiotu
            if (!RequestHeaders.ContainsKey("X-Ksef-NIP"))
            {
                RequestHeaders.Add("X-Ksef-NIP", this.ContextVatNum);
            }
            // When no target header name is configured, the default name "Talberix-Target" is
            // used. The real KSeF address travels in this header rather than in the request URL.
            string headerProxyRealTargetUrl = (!string.IsNullOrEmpty(ProxyRealTargetUrlHeader)
                ? ProxyRealTargetUrlHeader
                : "Talberix-Target");
            if (!RequestHeaders.ContainsKey(headerProxyRealTargetUrl))
            {
                RequestHeaders.Add(headerProxyRealTargetUrl, this.EnvironmentUrl);
            }
            // Key passwords are sent only when asked for through the flags, as Base64 of their
            // UTF-8 text. The offline password is also skipped when it was never set.
            if (EnumExtensions.HasFlag(sendKeys, Key2ProxySend.SendAuth) && !RequestHeaders.ContainsKey("X-Key-Pwd"))
            {
                RequestHeaders.Add("X-Key-Pwd", Convert.ToBase64String(Encoding.UTF8.GetBytes(this.AuthDataContainer.KsefCerticateAutorizationKeyPassword.ConvertToInsecureString())));
            }
            if (EnumExtensions.HasFlag(sendKeys, Key2ProxySend.SendOffline) && AuthDataContainer.KsefCertificateOfflineKeyPassword != null && !RequestHeaders.ContainsKey("X-OffKey-Pwd"))
            {
                RequestHeaders.Add("X-OffKey-Pwd", Convert.ToBase64String(Encoding.UTF8.GetBytes(this.AuthDataContainer.KsefCertificateOfflineKeyPassword.ConvertToInsecureString())));
            }
        }
        // In proxy mode no token is returned. Authorization is passed on through the headers set
        // above.
        return string.Empty;
    }

    /// <summary>
    /// Aktualne certyfikaty publiczne klucza
    /// </summary>
    /// <returns></returns>
    public PublicKeyCertificate[] GetPublicCertificates()
    {
        string url = $"{_environmentUrl}/api/v2/security/public-key-certificates";
        // This endpoint is called with the X-Open-API marker, removed right afterwards; other
        // request headers (e.g. the proxy ones) stay.
        RequestHeaders["X-Open-API"] = "1";
        WebCommunicationResponse retVal = DoGetRequestWrapper(url);
        RequestHeaders.Remove("X-Open-API");
        if (retVal.ApiResponse != null && retVal.HttpStatusCode == HttpStatusCode.OK)
        {
            // Returns null after reporting the error when the status is not 200 or the body is
            // missing. Callers that call ToList on the result will then throw.
            return JsonConvert.DeserializeObject<PublicKeyCertificate[]>(retVal.ApiResponse);
        }
        ReportError("Błąd pobierania certyfikatów publicznych MF");
        return null;
    }

    /// <summary>
    /// Wypełnij kontener z danymi dla narzędzia szyfrującego
    /// </summary>
    /// <param name="usage">Wskazanie typu wymaganego certyfikatu</param>
    /// <returns>EncryptionType</returns>
    public EncryptionType ConstructEncryption(PublicKeyCertificateUsage usage)
    {
        // The cached list is used first. The service is asked again only when no certificate
        // exists for this usage or the cached one is not valid.
        if (PublicCertificates == null)
        {
            PublicCertificates = GetPublicCertificates().ToList();
        }

        PublicKeyCertificate publicKey = PublicCertificates.Where(pc => pc.Usage.Contains(usage)).FirstOrDefault();
        if (publicKey == null || publicKey?.IsValid != true)
        {
            // Brakuje - próbuj pobrać od MF
            foreach (PublicKeyCertificate found in GetPublicCertificates())
            {
                if (found.UsageDescription().Contains(usage.ToString()))
                {
                    publicKey = found;
                }
            }
        }

        // The symmetric key is created only once and then reused by later calls until it is
        // cleared; the IV is fresh for every call. Both are kept as hex strings.
        if (string.IsNullOrEmpty(symmetricKey))
        {
            symmetricKey = SymmetricHelper.GenerateSymmetricKey256().ByteArrayToHexString();
        }

        // Stwórz narzędzia pomocnicze do szyfrowania
        EncryptHelper eh = new EncryptHelper();
        SymmetricHelper sh = new SymmetricHelper();

        // Klucz symetryczny
        byte[] keyBytes = symmetricKey.HexStringToByteArray();

        // IV 
        byte[] ivBytes = sh.GenerateInitializationVector();
        currentIV = ivBytes.ByteArrayToHexString();

        // The symmetric key is encrypted with RSA-OAEP/SHA-256 using the public certificate, which
        // is supplied as Base64. The IV is sent in plain text as Base64, together with its length
        // in bytes.
        EncryptionType cnt = new EncryptionType()
        {
            EncryptionKey = new EncryptionKeyType() // Zawsze certyfikat OAEP/SHA256
            {
                Value = eh.RsaEncryptOaepSha256(keyBytes, Convert.FromBase64String(publicKey.Certificate))
            },
            EncryptionInitializationVector = new EncryptionInitializationVectorType()
            {
                Bytes = ivBytes.Length,
                Value = Convert.ToBase64String(ivBytes)
            },
            EncryptionAlgorithmKey = new EncryptionAlgorithmKeyType
            {
            },
            EncryptionAlgorithmData = new EncryptionAlgorithmDataType
            {
            }
        };

        // This keeps the plain key and IV so that later payload encryption uses the same values
        // that were announced to the service.
        keyParameters = new KeyParameters()
        {
            Key = symmetricKey,
            IV = ivBytes.ByteArrayToHexString()
        };

        cnt.KeyParameters = keyParameters;

        return cnt;
    }

    /// <summary>
    /// Inicjalizuj autoryzację podpisem XADES
    /// </summary>
    /// <param name="vatNum">Numer VAT</param>
    /// <returns>Odpowiedź serwera WebCommunicationResponse</returns>
    private WebCommunicationResponse InitSignedWR(string vatNum)
    {
        string requestBodyAsXml = GetXml_InitSessionSignedRequest(vatNum);

        // Podpisz żądanie 
        if (CustomXadesService != null)
        {
            requestBodyAsXml = CustomXadesService.SignXmlFile(requestBodyAsXml);
        }
        else
        {
            // The custom Xades service, when one is set, always takes priority over the built-in
            // file-based signer.
            Xades xd = new Xades(AuthDataContainer.CertificatePath, AuthDataContainer.PrivateKeyPassword);
            requestBodyAsXml = xd.SignXmlFile(requestBodyAsXml);
        }

        // Wyślij na serwer
        return DoWebRequest("POST", $@"{_environmentUrl}/api/v2/auth/xades-signature", requestBodyAsXml, "application/xml");
    }

    /// <summary>
    /// Inicjalizacja autentykacji (podpisanego)
    /// </summary>
    /// <param name="vatNum">Numer VAT</param>
    /// <returns>Odpowiedź serwera WebCommunicationResponse</returns>
    private WebCommunicationResponse AuthenticationInitSignedWR(string vatNum)
    {
        string requestBodyAsXml = GetXml_AuthTokenRequest(vatNum);

        // Podpisz żądanie 
        if (CustomXadesService != null)
        {
            requestBodyAsXml = CustomXadesService.SignXmlFile(requestBodyAsXml);
        }
        else
        {
            IXades xd;
            // A certificate issued by KSeF is read from the certificate and its separate private
            // key (PEM text, or Base64 DER) held in the container; the key password, if any,
            // opens an encrypted key. Every other type is signed with the certificate file and
            // its password.
            if (this.AuthDataContainer?.SessionAuthorizationType == SessionAuthorizationType.KSEF_CERTIFICATE)
            {
                // Uwierzytelnianie certyfikatem wystawionym przez KSeF
                byte[] crt = AuthDataContainer.KsefCertificateAuthorization.ParseKeyString();
                string key = AuthDataContainer.KsefCerticateAutorizationKey.Trim();
                xd = new KsefXades(crt, AuthDataContainer.KsefCerticateAutorizationKeyPassword)
                {
                    KsefCerticateAutorizationKeyBytes = key.StartsWith("-----BEGIN") ? Encoding.ASCII.GetBytes(key) : key.ParseKeyString()
                };
            }
            else
            {
                xd = new Xades(AuthDataContainer.CertificatePath, AuthDataContainer.PrivateKeyPassword);
            }
            requestBodyAsXml = xd.SignXmlFile(requestBodyAsXml);
        }

        // Wyślij na serwer
        return DoWebRequest("POST", $@"{_environmentUrl}/api/v2/auth/xades-signature", requestBodyAsXml, "application/xml");
    }

    /// <summary>
    /// Inicjalizacja autentykacji (podpisanego)
    /// </summary>
    /// <param name="vatNum">Numer VAT</param>
    public AuthenticationInitResponse AuthenticationInitSigned(string vatNum)
    {
        WebCommunicationResponse wr = AuthenticationInitSignedWR(vatNum);
        saveLogIfConfigured($"{System.Reflection.MethodBase.GetCurrentMethod().Name}");
        return JsonConvert.DeserializeObject<AuthenticationInitResponse>(wr.ApiResponse);
    }

    #region Token

    /// <summary>
    /// Metoda przygotowuje i pobiera AuthenticationInitResponse korzystając z Tokena KSeF
    /// </summary>
    /// <param name="vatNum">Numer NIP autoryzowany</param>
    /// <seealso cref="PrepareKsefTokenAuthorizationRequest(String)"/>
    public AuthenticationInitResponse FetchTokenWithKsefToken(string vatNum)
    {
        string url = $"{_environmentUrl}/api/v2/auth/ksef-token";
        saveLogIfConfigured($"{System.Reflection.MethodBase.GetCurrentMethod().Name}");
        string requestBodyAsJson = PrepareKsefTokenAuthorizationRequest(vatNum).ToJson();
        var retVal = DoPostRequestWrapper(url, requestBodyAsJson);
        saveLogIfConfigured($"{System.Reflection.MethodBase.GetCurrentMethod().Name}");
        return JsonConvert.DeserializeObject<AuthenticationInitResponse>(retVal.ApiResponse);
    }

    /// <summary>
    /// Przygotowuje prosty kontener oparty o Ksef-token: zawiera zaszyfrowany token
    /// </summary>
    /// <param name="vatNum">Numer NIP autoryzowany</param>
    /// <seealso cref = "FetchTokenWithKsefToken(string)" />
    private InitTokenAuthenticationRequest PrepareKsefTokenAuthorizationRequest(string vatNum)
    {
        // Without a challenge there is nothing to sign, so the method returns null.
        // FetchTokenWithKsefToken then sends that null as the request body.
        AuthenticationChallengeResponse cr = this.AuthorizationChallenge(vatNum);

        if (cr != null)
        {
            if (PublicCertificates == null)
            {
                PublicCertificates = GetPublicCertificates().ToList();
            }
            // Wyszukaj posluzcny certyfikat
            PublicKeyCertificate publicKey = PublicCertificates
                // Filtruj certyfikaty które nie mają Usage KsefTokenEncryption
                .Where(pc => pc.Usage.Contains(PublicKeyCertificateUsage.KsefTokenEncryption)).FirstOrDefault();

            // Certyfikat nieprawidłowy - pobierz nowy z API
            if (publicKey == null || publicKey?.IsValid != true)
            {
                // Brakuje - próbuj pobrać od MF
                publicKey = GetPublicCertificates()
                    // Filtruj certyfikaty które nie mają Usage KsefTokenEncryption
                    .Where(pc => pc.Usage.Contains(PublicKeyCertificateUsage.KsefTokenEncryption)).FirstOrDefault();
            }

            // The plain token is joined to the challenge timestamp as "token|timestamp", so a
            // fresh challenge is needed for every token login and the encrypted value cannot be
            // reused. The timestamp comes from the challenge response, not from the local clock.
            long t = Convert.ToInt64(cr.TimestampDateTime.ConvertToUnixTimestamp(true));
            string clearToken = $"{this.AuthDataContainer.KsefToken}|{t}";

            EncryptHelper eh = new EncryptHelper();
            InitTokenAuthenticationRequest tar = new InitTokenAuthenticationRequest()
            {
                challenge = cr.challenge,
                contextIdentifier = new AuthenticationContextIdentifier()
                {
                    type = AuthenticationContextIdentifierType.Nip,
                    value = vatNum
                },
                encryptedToken = eh.RsaEncryptOaepSha256(Encoding.UTF8.GetBytes(clearToken), Convert.FromBase64String(publicKey.Certificate))
            };
            return tar;
        }
        return null;
    }
    #endregion Token

    #region Auth
    /// <summary>
    /// Pobranie nowego AccessToken na podstawie RefreshToken i odświeżenie kontenera
    /// </summary>
    /// <param name="currentAuthorizationTokens"></param>
    /// <returns></returns>
    public TokenInfo RefreshTokensIfPossible(AuthenticationTokensResponse currentAuthorizationTokens)
    {
        // The service is called only when the access token is missing or invalid and the refresh
        // token is still valid. In every other case, including a still-valid access token, the
        // result is null.
        if (currentAuthorizationTokens == null || currentAuthorizationTokens.accessToken?.IsValid != true)
        {
            if (currentAuthorizationTokens != null && currentAuthorizationTokens.refreshToken?.IsValid == true)
            {
                var rsp = RefreshAccessToken(currentAuthorizationTokens.refreshToken.token);
                if (rsp?.accessToken != null)
                {
                    // Only the access token is replaced. The stored refresh token is kept.
                    this.AuthDataContainer.LastAuthenticationTokens.accessToken = rsp.accessToken;
                    return this.AuthDataContainer.LastAuthenticationTokens.accessToken;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Pobranie nowego AccessToken na podstawie RefreshToken i odświeżenie kontenera
    /// </summary>
    /// <param name="lastAuthorizationTokens"></param>
    /// <returns></returns>
    public TokenInfo RefreshTokensIfPossible(LastAuthenticationTokensResponse lastAuthorizationTokens)
    {
        // The argument is not read. The tokens always come from
        // AuthDataContainer.LastAuthenticationTokens.
        return RefreshTokensIfPossible(new AuthenticationTokensResponse() { accessToken = this.AuthDataContainer.LastAuthenticationTokens.accessToken, refreshToken = this.AuthDataContainer.LastAuthenticationTokens.refreshToken });
    }

    /// <summary>
    /// Wyzwanie autoryzacyjne
    /// </summary>
    /// <param name="vatNum"></param>
    public AuthenticationChallengeResponse AuthorizationChallenge(string vatNum)
    {
        var wr = AuthorizationChallengeWR(vatNum);
        if (wr?.ApiResponse != null)
        {
            return JsonConvert.DeserializeObject<AuthenticationChallengeResponse>(wr.ApiResponse);
        }
        TraceListener.Trace("Brak odpowiedzi z serwera podczas pobierania challenge'a autoryzacyjnego", OutputCategory.Error);
        return null;
    }

    /// <summary>
    /// Wyzwanie autoryzacyjne
    /// </summary>
    /// <param name="vatNum"></param>
    /// <returns></returns>
    private WebCommunicationResponse AuthorizationChallengeWR(string vatNum)
    {
        AuthorisationChallenge ac = new AuthorisationChallenge
        {
            contextIdentifier = new ContextIdentifier()
            {
                type = IdentifierType.onip,
                identifier = vatNum
            }
        };
        string requestBodyAsJson = ac.ToJson();

        // Wyślij na serwer
        return DoWebRequest("POST", $@"{_environmentUrl}/api/v2/auth/challenge", requestBodyAsJson, "application/json");
    }

    /// <summary>
    /// Pobranie nowego AccessToken
    /// </summary>
    /// <param name="refreshToken">RefreshToken</param>
    public AuthenticationTokenRefreshResponse RefreshAccessToken(string refreshToken)
    {
        string url = $"{_environmentUrl}/api/v2/auth/token/refresh";
        // The refresh token is passed as the bearer token and the body is empty. An empty response
        // body gives null.
        var retVal = DoPostRequestWrapper(url, string.Empty, "POST", null, refreshToken);
        if (!string.IsNullOrEmpty(retVal.ApiResponse))
        {
            return JsonConvert.DeserializeObject<AuthenticationTokenRefreshResponse>(retVal.ApiResponse);
        }

        return null;
    }

    /// <summary>
    /// Pobierz kontener wartości Xml serwera
    /// </summary>
    /// <param name="vatNum">NIP</param>
    /// <returns></returns>
    public string GetXml_AuthTokenRequest(string vatNum)
    {
        var atr = new AuthTokenRequest()
        {
            Challenge = AuthorizationChallenge(vatNum)?.challenge,
            ContextIdentifier = new TContextIdentifier
            {
                ItemElementName = global::ItemChoiceType.Nip,
                Item = vatNum
            }
            , SubjectIdentifierType = SubjectIdentifierTypeEnum.certificateSubject
        };

        var s = new SerializeDeserialize<AuthTokenRequest>();
        // These namespace prefixes are set by hand so that the serialized XML uses the expected
        // prefixes before it is signed.
        s.Namespaces.Add("", "http://ksef.mf.gov.pl/schema/gtw/svc/online/types/2021/10/01/0001");
        s.Namespaces.Add("ns2", "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001");
        s.Namespaces.Add("ns3", "http://ksef.mf.gov.pl/schema/gtw/svc/online/auth/request/2021/10/01/0001");
        s.Namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        return s.SerializeData(atr, false);
    }

    /// <summary>
    /// Przygotowuje żądanie InitSessionSignedReq w formacie XML
    /// </summary>
    /// <param name="vatNum">NIP</param>
    /// <param name="faktura">Obiekt Faktura</param>
    /// <returns>string</returns>
    public string GetXml_InitSessionSignedRequest(string vatNum, Faktura faktura = null)
    {
        // Without an invoice, a default Faktura supplies the schema version, the system code and
        // the namespace of the form code.
        if (faktura == null)
        {
            faktura = new Faktura();
        }
        var isr = new InitSessionSignedRequest
        {
            Context = new AuthorisationContextSignedType
            {
                Challenge = this.AuthorizationChallenge(vatNum).challenge,
                Identifier = new SubjectIdentifierByCompanyType
                {
                    Identifier = vatNum
                },
                DocumentType = new DocumentTypeType()
                {
                    Service = ServiceType.KSeF,
                    FormCode = new FormCodeType()
                    {
                        SchemaVersion = faktura.Naglowek.KodFormularza.wersjaSchemy,
                        SystemCode = faktura.Naglowek.KodFormularza.kodSystemowy,
                        TargetNamespace = faktura.ObjectNamespace(),
                        Value = "FA"
                    }
                }
            }
        };

        // Encryption is added only when a symmetric key already exists. Otherwise the request goes
        // out without an Encryption element.
        if (!string.IsNullOrEmpty(SymmetricKey))
        {
            isr.Context.Encryption = this.ConstructEncryption(PublicKeyCertificateUsage.SymmetricKeyEncryption);
        }

        // Zwróc bez serializacji XAdES
        var s = new SerializeDeserialize<InitSessionSignedRequest>();
        s.Namespaces.Add("", "http://ksef.mf.gov.pl/schema/gtw/svc/online/types/2021/10/01/0001");
        s.Namespaces.Add("ns2", "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001");
        s.Namespaces.Add("ns3", "http://ksef.mf.gov.pl/schema/gtw/svc/online/auth/request/2021/10/01/0001");
        s.Namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        return s.SerializeData(isr, false);
    }

    /// <summary>
    /// Otwarcie autoryzacji, token zostaje zapisany w kontenerze autoryzacji
    /// </summary>
    /// <param name="vatNum">NIP</param>
    /// <param name="checkSessionRefNumBefore">Numer referencyjny sprawdzania sesji</param>
    /// <param name="waitUntilOpened">Czy czekać na otwarcie</param>
    public bool AuthorizationInit(string vatNum, string checkSessionRefNumBefore = null, bool waitUntilOpened = true)
    {
        this.ContextVatNum = vatNum;

        // Sprawdzi czy możliwe jest przedłużenie sesji
        if ((this.AuthDataContainer.LastAuthenticationTokens?.accessToken?.IsValid ?? false)
            && this.AuthDataContainer.LastAuthenticationTokens?.sessionAuthorizationType == this.AuthDataContainer.SessionAuthorizationType)
        {
            TraceListener.Trace($@"Token aktywny do {this.AuthDataContainer.LastAuthenticationTokens?.accessToken?.ValidUntilDateTime} - pomijam autoryzację", OutputCategory.DetailsOfDetails);
            return true;
        }

        bool inited = false;
        // CERTIFICATE and KSEF_CERTIFICATE share one path, and AuthenticationInitSignedWR picks
        // the signing key. Any other type means the container was never set up, so this throws
        // instead of returning false.
        switch (this.AuthDataContainer.SessionAuthorizationType)
        {
            case SessionAuthorizationType.CERTIFICATE:
            case SessionAuthorizationType.KSEF_CERTIFICATE:
                inited = this.AuthInitCertificate(vatNum);
                break;

            case SessionAuthorizationType.TOKEN:
                inited = this.AuthInitToken(vatNum);
                break;

            default:
                throw new Exception("Dane sesji nie zostały prawidłowo zainicjowane");
        }
        saveLogIfConfigured($"{System.Reflection.MethodBase.GetCurrentMethod().Name}");
        return inited;
    }

    /// <summary>
    /// Sprawdza bieżący status autoryzacji
    /// </summary>
    /// <param name="authenticationInitResponse">Uwierzytelnienie aby wskazać Bearer AuthToken</param>
    /// <returns>Wartosc typu bool</returns>
    /// <seealso cref="AuthenticationOperationStatusResponse"/>
    public bool CheckAuthStatus(AuthenticationInitResponse authenticationInitResponse)
    {
        string url = $"{_environmentUrl}/api/v2/auth/{authenticationInitResponse.referenceNumber}";
        var retVal = DoGetRequestWrapper(url, null, authenticationInitResponse.authenticationToken.token);
        // Only code 200 counts as success. Codes above 400 are traced as errors, while other
        // codes, such as a pending status, return false quietly so that the caller can poll again.
        var res = JsonConvert.DeserializeObject<AuthenticationOperationStatusResponse>(retVal.ApiResponse);
        if (res != null)
        {
            if (res.status?.code > 400)
            {
                TraceListener.Trace($"Błędny statusu autoryzacji: {res?.status}", OutputCategory.Error);
            }
        }
        return res?.status?.code == 200;
    }

    /// <summary>
    /// Pobranie AccessToken
    /// </summary>
    /// <param name="authenticationInitResponse">Uwierzytelnienie aby wskazać Bearer AuthToken</param>
    /// <returns>AuthenticationTokensResponse</returns>
    public AuthenticationTokensResponse GetAccessToken(AuthenticationInitResponse authenticationInitResponse)
    {
        string url = $"{_environmentUrl}/api/v2/auth/token/redeem";
        var retVal = DoPostRequestWrapper(url, string.Empty, "POST", null, authenticationInitResponse.authenticationToken.token);
        return JsonConvert.DeserializeObject<AuthenticationTokensResponse>(retVal.ApiResponse);
    }

    #endregion Auth

    /// <summary>
    /// Otwórz autoryzację
    /// </summary>
    /// <param name="vatNum">NIP</param>
    internal bool AuthInitCertificate(string vatNum)
    {
        // Credentials are checked up front for each certificate type, so that missing data throws
        // before any network call.
        if (this.AuthDataContainer?.SessionAuthorizationType == SessionAuthorizationType.CERTIFICATE)
        {
            if (string.IsNullOrEmpty(this.AuthDataContainer.CertificatePath) || this.AuthDataContainer.PrivateKeyPassword == null)
            {
                throw new Exception("Nie podano danych podpisu/pieczęci");
            }
        }
        if (this.AuthDataContainer?.SessionAuthorizationType == SessionAuthorizationType.KSEF_CERTIFICATE)
        {
            if (string.IsNullOrEmpty(this.AuthDataContainer.KsefCertificateAuthorization) || string.IsNullOrEmpty(this.AuthDataContainer.KsefCerticateAutorizationKey))
            {
                throw new Exception("Nie podano danych certyfikatu autoryzującego");
            }
        }
        TraceListener.Trace("Inicjacja sesji uwierzytelnionej certyfikatem", OutputCategory.Details, true);
        var ir = this.AuthenticationInitSigned(vatNum);
        // A missing response or a missing authentication token returns false, after tracing any
        // exception details the service sent.
        if (ir == null || ir.authenticationToken?.token == null)
        {
            if (ir?.exception != null)
            {
                foreach (ExceptionDetail ed in ir?.exception?.exceptionDetailList)
                {
                    TraceListener.Trace($@"AuthenticationInit: {ed.exceptionCode} {ed.exceptionDescription}", OutputCategory.Error);
                }
            }
            return false;
        }

        return this.AuthRedeemTokens(ir, this.AuthDataContainer.SessionAuthorizationType);
    }

    /// <summary>
    /// Czeka na pozytywny status uwierzytelnienia i wymienia token uwierzytelniający na parę access/refresh
    /// </summary>
    /// <param name="ir">Odpowiedź rozpoczęcia uwierzytelnienia</param>
    /// <param name="authorizationType">Rodzaj uwierzytelnienia zapisany przy tokenach</param>
    private bool AuthRedeemTokens(AuthenticationInitResponse ir, SessionAuthorizationType authorizationType)
    {
        bool check = false;
        // Polls until the status check succeeds or the retries run out. It sleeps after every
        // failed check, including the last one. With the defaults, 3 retries and 2000 ms, a status
        // that never turns positive means 3 checks and about 6000 ms of sleeping before giving up.
        // Because this is a do-while loop, a limit of zero or below still makes one check.
        int scrLimit = this.OpeningWaitingRetriesLimit;
        do
        {
            check = this.CheckAuthStatus(ir);
            if (check)
            {
                break;
            }
            System.Threading.Thread.Sleep(this.OpeningWaitingRetriesDelay);
            scrLimit--;
        } while (scrLimit > 0);

        if (!check)
        {
            TraceListener.Trace("Status autoryzacji nie jest pozytywny", OutputCategory.Error);
            return false;
        }

        // The access token is redeemed only after the status check is positive.
        var at = this.GetAccessToken(ir);

        if (at != null)
        {
            if (at.accessToken?.token != null)
            {
                // The stored tokens are what AuthorizationInit looks at on its next call to decide
                // whether it can skip authentication.
                this.AuthDataContainer.LastAuthenticationTokens = new LastAuthenticationTokensResponse(at, authorizationType);
                // In proxy mode this call rebuilds the AuthContainer header from the container
                // that was just updated. Outside proxy mode it only fetches the bearer token.
                this.CurrentBearerAuthToken();
                TraceListener.Trace("Pobrano token autoryzacyjny", OutputCategory.Details);
                return true;
            }
        }
        TraceListener.Trace("Nie udało się pobrać tokena autoryzacyjnego", OutputCategory.Error);
        return false;
    }

    /// <summary>
    /// Otwarcie autentykacji - token serwera
    /// </summary>
    /// <param name="vatNum">NIP</param>
    internal bool AuthInitToken(string vatNum)
    {
        // A missing KSeF token is a setup error, so it throws instead of returning false.
        if (string.IsNullOrEmpty(this.AuthDataContainer?.KsefToken))
        {
            throw new Exception("Nie podano wartości tokena autoryzacyjnego");
        }

        TraceListener.Trace("Inicjacja sesji uwierzytelnionej tokenem autoryzacyjnym", OutputCategory.Details, true);
        var at = this.FetchTokenWithKsefToken(vatNum);
        if (at?.authenticationToken?.token != null)
        {
            TraceListener.Trace("Pobrano token sesji", OutputCategory.Details);
            // The reference number is stored whenever there is a response. The authentication
            // token is then redeemed, as on the certificate path, and the tokens are marked with
            // the TOKEN type.
            this._sessionReferenceNumber = at.referenceNumber;
            return this.AuthRedeemTokens(at, SessionAuthorizationType.TOKEN);
        }
        return false;
    }

    /// <summary>
    /// Serializuj do JSON
    /// </summary>
    /// <returns>string</returns>
    public string AsJson()
    {
        return this.ToJson();
    }

    /// <summary>Zaraportuj błąd</summary>
    /// <param name="message">Wiadomość błędu</param>
    protected void ReportError(string message)
    {
        if (TraceListener != null)
        {
            // Probuj zaloguować błąd z procedury wyżej - poziom bardzo techniczny
            TraceListener.Trace($"{message}", OutputCategory.DebugError);
            // Without an earlier response, the status-code cast throws before anything is traced.
            string frmErrMsg = $@"Ostatnie wywołanie API: {LastWebCommunicationResponse?.RequestUrl} - {(int)LastWebCommunicationResponse?.HttpStatusCode} {LastWebCommunicationResponse?.HttpStatusDescription}";
            if (this.UseProxy)
            {
                frmErrMsg += $" (tryb proxy {this.ProxyUrl})";
            }
            TraceListener.Trace($"{frmErrMsg}", OutputCategory.DebugWarning);
        }
    }

    /// <summary>
    /// Dodaj element do listy publicznych certyfikatów
    /// </summary>
    /// <param name="certificate">Base64</param>
    /// <param name="usage">Enum</param>
    /// <param name="validFrom">DateTime</param>
    /// <param name="validTo">Datetime</param>
    public void PublicCertificatesAdd(string certificate, string usage, string validFrom, string validTo)
    {
        // Enum.Parse throws when the usage text does not name a PublicKeyCertificateUsage member,
        // and the match is case-sensitive. Each added certificate carries exactly one usage.
        PublicKeyCertificateUsage ct = (PublicKeyCertificateUsage)Enum.Parse(typeof(PublicKeyCertificateUsage), usage);
        this.PublicCertificates.Add(
            new KSeF.Communication.PublicKeyCertificate()
            {
                Certificate = certificate,
                Usage = new[] { ct },
                ValidFrom = validFrom,
                ValidTo = validTo
            }
        );
    }

    /// <summary>
    /// Dodaj dane z uzyskanych danych online session
    /// </summary>
    /// <param name="referenceNumber"></param>
    /// <param name="validUntil"></param>
    public void AddSessionResponseData(string referenceNumber, string validUntil)
    {
        LastOpenOnlineSessionResponse = new KSeF.Communication.OpenOnlineSessionResponse()
        {
            ReferenceNumber = referenceNumber,
            ValidUntil = validUntil
        };
    }

    /// <summary>
    /// Generuj MD5 z tekstu
    /// </summary>
    /// <param name="txt"></param>
    /// <returns></returns>
    public string Md5Hash(string txt)
    {
        return CryptExtensions.Md5HashString(txt);
    }
    #endregion METHODS
}
}
