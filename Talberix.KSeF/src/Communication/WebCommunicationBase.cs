/*
 * Sends HTTP GET, POST and PUT requests with WebClient and returns each outcome as a
 * WebCommunicationResponse rather than throwing on HTTP errors. DoWebRequest applies the
 * configured security protocol, then routes GET to DoWebRequestGET and POST or PUT to
 * DoWebRequestPOST. Both paths copy the shared RequestHeaders into each request and can rewrite
 * the URL toward a proxy. Both pass a WebException to ProcessWebException, which fills the status
 * and body from the error response. The instance keeps the last URL, request text and response,
 * and RequestLogInfoFileContent and SaveLastRequestToFile turn these into log text.
 */
using Talberix.KSeF.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;

namespace Talberix.KSeF.Communication
{

    /// <summary>
    /// Klasa podstawowa do komunikacji
    /// </summary>
    public class WebCommunicationBase
    {

        /// <summary>
        /// metoda komunikacji
        /// </summary>
        /// <param name="method">POST lub GET</param>
        /// <param name="url">adres usługi</param>
        /// <param name="request">żądanie tekstowe lub plikowe</param>
        /// <param name="forcedContentType">wymuszone zdefiniowanie nagłówka protokołu po zależąniu od API</param>
        /// <returns></returns>
        public WebCommunicationResponse DoWebRequest(string method, string url, object request = null, string forcedContentType = null)
        {
            // Recorded before dispatch, and the GET and POST paths overwrite both again. GET
            // stores its query text, and POST stores the final URL after any proxy rewrite.
            this.lastRequest = request?.ToString();
            lastRequestUrl = url;
            // Sets the process-wide ServicePointManager protocol, so it affects every later
            // connection in the application, not only this instance. The default "3072" matches no
            // named case and goes to the numeric branch.
            if (!string.IsNullOrEmpty(this.SecurityProtocol))
            {
                switch (this.SecurityProtocol)
                {
                    case "TLS":
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                        break;
                    case "SSL3":
                        // SSL3 is not supported by .NET, so the system default protocols are used.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                        break;
                    case "TLS12":
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        break;
                    default:
                        // A numeric string is cast straight to SecurityProtocolType. Any other
                        // unknown text leaves the current setting untouched.
                        if (int.TryParse(this.SecurityProtocol, out int test))
                            ServicePointManager.SecurityProtocol = (SecurityProtocolType)test;
                        break;
                }
            }

            WebCommunicationResponse webCommunicationResponse = null;
            // GET receives request.ToString() as query text. POST and PUT receive the object
            // itself so that the byte-array or string branch can be chosen. Any other method
            // throws ArgumentException before a request is made.
            switch (method)
            {
                case "GET":
                    webCommunicationResponse = DoWebRequestGET(url, request?.ToString() ?? "", null, forcedContentType);
                    break;
                case "POST":
                case "PUT":
                    webCommunicationResponse = DoWebRequestPOST(url, request, method, forcedContentType);
                    break;
                default:
                    throw new ArgumentException("Nieobsługiwana metoda komunikacji");
            }

            // Only the URL is logged here, because ProcessWebException logs the status and body of
            // a failure.
            if (!webCommunicationResponse.Successfull && TraceListener != null)
            {
                TraceListener.Trace("URL: " + url, OutputCategory.Internal, false);
            }

            this.lastWebCommunicationResponse = webCommunicationResponse;
            return webCommunicationResponse;
        }





        private string lastRequestUrl = null;
        private WebCommunicationResponse lastWebCommunicationResponse = null;


        private List<WebCommunicationResponse> webResponses = null;
        /// <summary>
        /// Created on first read, and assigning null makes the next read create a fresh empty list.
        /// </summary>
        public List<WebCommunicationResponse> WebResponses { get => webResponses == null ? webResponses = new List<WebCommunicationResponse>() : webResponses; set => webResponses = value; }

        /// <summary>
        /// Zapytanie POST
        /// </summary>
        /// <param name="url"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public WebCommunicationResponse DoWebRequestPOST(string url, object request, string method = "POST", string forcedContentType = null, string token = null)
        {
            // The response is created with the URL as passed, so its RequestUrl keeps the address
            // from before any proxy rewrite.
            WebCommunicationResponse webCommunicationResponse = new WebCommunicationResponse(url, TraceListener);
            try
            {
                // Cleared on each call, so a value read from an earlier response is not reported
                // for this one.
                realTargetUrl = "";

                using (WebClient wc = new WebClient())
                {
                    if (useProxy && !string.IsNullOrEmpty(this.ProxyUrl))


                    {
                        // GetLeftPart(Authority) yields scheme, host and port without path or
                        // query. That part is swapped for ProxyUrl and also sent as the value of
                        // the target header.
                        var realTargetUrlHeader = ProxyRealTargetUrlHeader ?? "Talberix-Target";
                        Uri uri = new Uri(url);
                        var hostString = uri.GetLeftPart(UriPartial.Authority);
                        // Only scheme, host and port are swapped for the proxy address, and the path
                        // stays. If the proxy already has the same prefix the URL is left alone,
                        // so the replacement is not applied twice.
                        if (!this.ProxyUrl.StartsWith(hostString))
                            url = url.Replace(hostString, this.ProxyUrl);
                        // The target header goes into the shared RequestHeaders dictionary, so it
                        // stays for later calls and the first stored host is kept. The ContainsKey
                        // check avoids the exception Dictionary.Add throws on a duplicate key.
                        if (!RequestHeaders.ContainsKey(realTargetUrlHeader))
                            RequestHeaders.Add(realTargetUrlHeader, hostString);
                    }

                    if (Encoding != null)
                        wc.Encoding = Encoding;
                    // Accept always carries the configured ContentType, while Content-Type takes
                    // the forced type when one is given.
                    if (sendAcceptHeader)
                        wc.Headers.Add("Accept", ContentType);
                    wc.Headers["Content-Type"] = forcedContentType ?? ContentType;


                    if (requestHeaders != null)
                        foreach (var keyValue in requestHeaders)
                            wc.Headers.Add(keyValue.Key, keyValue.Value);

                    // Set after the custom headers are copied, so a token argument replaces any
                    // stored Authorization value.
                    if (!string.IsNullOrEmpty(token))
                        wc.Headers["Authorization"] = "Bearer " + token;

                    lastRequestUrl = url;
                    // A null request is sent as an empty body. Binary responses fill both ApiData
                    // and ApiResponse, the latter decoded as UTF-8, since ASCIIEncoding.UTF8 is
                    // the inherited Encoding.UTF8.
                    if (request is byte[] || request == null)
                    {
                        var b = request as byte[] ?? new byte[0];
                        var retBytes = wc.UploadData(url, method, b);
                        webCommunicationResponse.ApiData = retBytes;
                        webCommunicationResponse.ApiResponse = System.Text.ASCIIEncoding.UTF8.GetString(retBytes);
                    }
                    else
                    {
                        // Other requests are taken as strings and sent with UploadString, which
                        // encodes them with wc.Encoding. Only this branch records the body in
                        // lastRequest.
                        var r = request as string;
                        lastRequest = r;
                        var ret = wc.UploadString(url, method, r);
                        webCommunicationResponse.ApiResponse = ret;
                    }
                    // Reads the field, not the property with its default name, so the real target
                    // is read back only when a header name was set explicitly.
                    if (!string.IsNullOrEmpty(proxyRealTargetUrlHeader))
                    {
                        var headers = wc.ResponseHeaders;
                        if (headers[proxyRealTargetUrlHeader] != null)
                            realTargetUrl = headers[proxyRealTargetUrlHeader];
                    }

                    // WebClient raises WebException for non-success statuses, so reaching this
                    // line means success, and the status is recorded as OK whatever 2xx code was
                    // returned.
                    webCommunicationResponse.Successfull = true;
                    webCommunicationResponse.HttpStatusCode = HttpStatusCode.OK;
                    this.lastWebCommunicationResponse = webCommunicationResponse;
                    webCommunicationResponse.LastResponseHeaders = wc.ResponseHeaders;
                    return webCommunicationResponse;
                }
            }
            catch (WebException wex)
            {
                // Only WebException becomes a failed response, and other exceptions leave the
                // method.
                webCommunicationResponse = ProcessWebException(wex, webCommunicationResponse);

                this.lastWebCommunicationResponse = webCommunicationResponse;
                return webCommunicationResponse;

            }
        }

        /// <summary>
        /// Zapytanie GET
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <param name="authorizationToken"></param>
        /// <returns></returns>
        public WebCommunicationResponse DoWebRequestGET(string url, string parameters = null, string authorizationToken = null, string forcedContentType = null)
        {
            // GET records its query text as the request body for the log.
            lastRequest = parameters;
            lastRequestUrl = url;
            WebCommunicationResponse webCommunicationResponse = new WebCommunicationResponse(url, TraceListener);
            try
            {
                using (WebClient wc = new WebClient())
                {
                    if (useProxy && !string.IsNullOrEmpty(this.ProxyUrl))
                    {
                        var realTargetUrlHeader = ProxyRealTargetUrlHeader ?? "Talberix-Target";
                        Uri uri = new Uri(url);
                        var hostString = uri.GetLeftPart(UriPartial.Authority);
                        // Unlike the POST path, the authority is replaced without first checking
                        // whether ProxyUrl already starts with it.
                        url = url.Replace(hostString, this.ProxyUrl);
                        if (!RequestHeaders.ContainsKey(realTargetUrlHeader))
                            RequestHeaders.Add(realTargetUrlHeader, hostString);
                    }

                    if (requestHeaders != null)
                        foreach (var keyValue in requestHeaders)
                            wc.Headers.Add(keyValue.Key, keyValue.Value);

                    // A forced type may end in #bin or #txt to choose the download mode, and the
                    // marker is stripped before the type is used. For example, application/pdf#bin
                    // sends Accept application/pdf and downloads bytes.
                    bool? isTxt = null;
                    bool? isBin = null;

                    if (!string.IsNullOrEmpty(forcedContentType))
                    {
                        if (forcedContentType.EndsWith("#bin"))
                        {
                            isBin = true;
                            forcedContentType = forcedContentType.Replace("#bin", "");
                        }
                        else if (forcedContentType.EndsWith("#txt"))
                        {
                            isTxt = true;
                            forcedContentType = forcedContentType.Replace("#txt", "");
                        }
                    }

                    // Content-Type is always the configured ContentType here, and a forced type
                    // only changes Accept.
                    wc.Headers.Add("Content-Type", ContentType);

                    if (SendAcceptHeader)
                        wc.Headers.Add("Accept", !string.IsNullOrEmpty(forcedContentType) ? forcedContentType : ContentType);
                    // A bearer token argument takes priority over a stored Authorization header.
                    // Both branches replace the value copied by the custom-header loop, so the
                    // header is sent once.
                    if (!string.IsNullOrEmpty(authorizationToken))
                        wc.Headers["Authorization"] = "Bearer " + authorizationToken;
                    else if (requestHeaders?.ContainsKey("Authorization") ?? false)
                        wc.Headers["Authorization"] = requestHeaders["Authorization"];


                    if (Encoding != null)
                        wc.Encoding = Encoding;
                    // Parameters are appended after ?, or after & when the URL already has a
                    // query, so a/b?x=1 plus y=2 gives a/b?x=1&y=2.
                    if (!string.IsNullOrEmpty(parameters))
                        url = url + (url.Contains("?") ? "&" : "?") + parameters;

                    url = url.Replace("//", "/").Replace(":/", "://");
                    // #txt always yields text. Octet-stream or #bin fills ApiData and leaves
                    // ApiResponse null. Everything else is read as text.
                    if (isTxt == true)
                        webCommunicationResponse.ApiResponse = wc.DownloadString(url);
                    else if (forcedContentType == "application/octet-stream" || isBin == true)
                        webCommunicationResponse.ApiData = wc.DownloadData(url);
                    else
                        webCommunicationResponse.ApiResponse = wc.DownloadString(url);

                    webCommunicationResponse.HttpStatusCode = HttpStatusCode.OK;
                    webCommunicationResponse.LastResponseHeaders = wc.ResponseHeaders;
                }
                // Set after the using block, once the client has been disposed without error.
                webCommunicationResponse.Successfull = true;

            }
            catch (WebException wex)
            {
                webCommunicationResponse = ProcessWebException(wex, webCommunicationResponse);
            }
            // Success and failure alike become the last response that the log methods read.
            lastWebCommunicationResponse = webCommunicationResponse;
            return webCommunicationResponse;
        }

        protected Dictionary<string, string> requestHeaders;

        /// <summary>
        /// Marks the response failed and copies the exception message. With no server response, as
        /// after a connection failure or timeout, HttpStatusCode stays at its default 0 and
        /// ApiResponse stays unset. With one, the status and error body are kept, and a failure
        /// while reading the body is appended to ErrorMessage instead of being thrown.
        /// </summary>
        protected WebCommunicationResponse ProcessWebException(WebException wex, WebCommunicationResponse webCommunicationResponse)
        {
            webCommunicationResponse.ErrorMessage = wex.Message;
            if (wex.Response != null)
            {
                var resp = (HttpWebResponse)wex.Response;
                webCommunicationResponse.HttpStatusCode = resp.StatusCode;
                webCommunicationResponse.HttpStatusDescription = resp.StatusDescription;
                using (var stream = new System.IO.StreamReader(wex.Response.GetResponseStream()))
                {
                    try
                    {
                        webCommunicationResponse.ApiResponse = stream.ReadToEnd();
                        if (TraceListener != null)
                        {

                            // Logs a line such as "404 Not Found", followed by the error body.
                            TraceListener.Trace($"{(int)webCommunicationResponse.HttpStatusCode} {webCommunicationResponse.HttpStatusDescription}", OutputCategory.InternalError);
                            TraceListener.Trace(webCommunicationResponse.ApiResponse, OutputCategory.Internal);
                        }
                    }
                    catch (Exception e)
                    {
                        webCommunicationResponse.ErrorMessage += e.ToString();
                    }
                }
            }
            webCommunicationResponse.Successfull = false;
            return webCommunicationResponse;
        }



        protected string lastRequest;
        public string LastRequest { get => lastRequest; }

        public string LastRequestUrl { get => lastRequestUrl; }
        public WebCommunicationResponse LastWebCommunicationResponse { get => lastWebCommunicationResponse; }
        public string SecurityProtocol { get => securityProtocol; set => securityProtocol = value; }

        public bool UseProxy { get => useProxy; set => useProxy = value; }

        public string ProxyUrl { get => proxyUrl; set => proxyUrl = value; }
        public string ProxyRealTargetUrlHeader { get => proxyRealTargetUrlHeader; set => proxyRealTargetUrlHeader = value; }
        public string RealTargetUrl { get => realTargetUrl; set => realTargetUrl = value; }
        public System.Text.Encoding Encoding { get => encoding; set => encoding = value; }
        /// <summary>
        /// Never null: created empty on first read, with no setter to replace it.
        /// </summary>
        public Dictionary<string, string> RequestHeaders
        {
            get
            {
                if (requestHeaders == null)
                    requestHeaders = new Dictionary<string, string>();
                return requestHeaders;
            }
        }

        public bool SendAcceptHeader { get => sendAcceptHeader; set => sendAcceptHeader = value; }
        public string ContentType { get => contentType; set => contentType = value; }

        /// <summary>
        /// Numeric text, handled by the cast in the default branch of DoWebRequest.
        /// </summary>
        private string securityProtocol = "3072";
        private System.Text.Encoding encoding = System.Text.Encoding.UTF8;
        private bool sendAcceptHeader = true;
        private string contentType = "application/json";
        private bool useProxy = false;
        private string proxyUrl = null;
        private string proxyRealTargetUrlHeader = null;
        private string realTargetUrl;
        protected ITraceListener _traceListener;

        /// <summary>
        /// The getter never returns null. With no listener, or after null is assigned, it creates a
        /// TraceListenerVoid, so the null checks on TraceListener in this class always pass.
        /// </summary>
        public ITraceListener TraceListener { get => _traceListener == null ? _traceListener = new TraceListenerVoid() : _traceListener; set => _traceListener = value; }


        public VerboseMode VerboseMode { get => verboseMode; set => verboseMode = value; }

        private VerboseMode verboseMode = VerboseMode.All;

        private string lastLogSavedFilename = null;

        /// <summary>
        /// Pobiera informacje o ostatnio wykonanym zapytaniu
        /// </summary>
        /// <returns></returns>
        public string RequestLogInfoFileContent()
        {
            // Request text that opens with { or < or holds a newline is set apart by separator
            // lines. Other text follows "Request:" on the same line, and an empty request leaves a
            // single space. For example, a=1 gives Request:a=1.
            string content = "URL: " + lastRequestUrl + (!string.IsNullOrEmpty(lastRequest) ? "\nRequest:" + (lastRequest.Contains("\n") || lastRequest.StartsWith("<") || lastRequest.StartsWith("{") ? "\n------\n" : "") + lastRequest : " ") + "\n------\n";
            if (RequestHeaders != null && RequestHeaders.Count > 0)
            {
                content += "Headers:\n";
                // A header value is masked as *** when its name contains Authorization or Token in
                // any case, as with X-Api-Token. Bearer tokens passed as arguments never enter
                // RequestHeaders, so they never appear here.
                foreach (var item in RequestHeaders)
                    content += item.Key + ": " + (item.Key.IndexOf("Authorization", StringComparison.OrdinalIgnoreCase) >= 0 || item.Key.IndexOf("Token", StringComparison.OrdinalIgnoreCase) >= 0 ? "***" : item.Value) + "\n";
                content += "\n";
            }
            // The status is shown as a number and an enum name, such as 404 NotFound, or as 0 when
            // no server response arrived.
            if (lastWebCommunicationResponse != null)
                content += "\n\n" + string.Format("Status odpowiedzi: {0} {1}\n", (int)lastWebCommunicationResponse.HttpStatusCode, lastWebCommunicationResponse.HttpStatusCode) +
                    "Odpowiedź:\n------\n" + lastWebCommunicationResponse.ApiResponse + "\n------\n";
            return content;

        }
        /// <summary>
        /// Zapis ostatniego żądania do pliku
        /// </summary>
        /// <param name="filename">plik do zapisu</param>
        /// <param name="addFileStamp">opcja znacznika daty na koncu nazwy pliku</param>
        public void SaveLastRequestToFile(string filename, bool addFileStamp = false)
        {
            try
            {
                // The local-time stamp goes before the extension, so logs/req.txt becomes
                // logs/req_yyyyMMdd_HHmmss.txt. FileInfo resolves a relative name against the
                // current directory.
                if (addFileStamp)
                {
                    var fi = new System.IO.FileInfo(filename);
                    filename = System.IO.Path.Combine(fi.DirectoryName, System.IO.Path.GetFileNameWithoutExtension(fi.Name) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + fi.Extension);
                }
                var content = RequestLogInfoFileContent();
                System.IO.File.WriteAllText(filename, content);
                lastLogSavedFilename = filename;

            }
            catch (Exception e)
            {

                // Write errors are only traced, and LastLogSavedFilename keeps the previous name.
                if (TraceListener != null)
                {
                    TraceListener.Trace("Błąd zapisu logu komunikacji do pliku: " + e.Message, OutputCategory.InternalError);
                }
            }
        }

        public string LastLogSavedFilename { get => lastLogSavedFilename; }
    }
}
