/*
 * Carries the outcome of one request: the original URL, the text or byte body, the status, the
 * error message and the response headers. It also holds an optional listener that
 * TraceResponseDetails uses to print a summary. The sending code fills it field by field, so each
 * property keeps its default until set.
 */
using System.Net;
using Talberix.KSeF.Interfaces;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Klasa reprezentująca zwracaną odpowiedź z metody komunikacji
    /// </summary>
    public class WebCommunicationResponse
    {
        private string requestUrl;
        public string RequestUrl { get => requestUrl; }
        public WebCommunicationResponse()
        {
        }
        /// <summary>
        /// The constructors chain, and this one sets the listener after the URL constructor has
        /// run.
        /// </summary>
        public WebCommunicationResponse(string url, ITraceListener trace) : this(url)
        {
            traceListener = trace;
        }
        public WebCommunicationResponse(string url) : this()
        {
            requestUrl = url;
        }
        /// <summary>
        /// Odpowiedź serwera w postaci tekstu
        /// </summary>
        public string ApiResponse { get => apiResponse; set => apiResponse = value; }
        public object ResponseDeserialized { get => responseDeserialized; set => responseDeserialized = value; }
        /// <summary>
        /// Komunikat błedu w przypadki niepoprawnego połączenia
        /// </summary>
        public string ErrorMessage { get => errorMessage; set => errorMessage = value; }
        /// <summary>
        /// Ststus HTTP serwera
        /// </summary>
        public HttpStatusCode HttpStatusCode { get => httpStatusCode; set => httpStatusCode = value; }
        /// <summary>
        /// Opis http
        /// </summary>
        public string HttpStatusDescription { get => httpStatusDescription; set => httpStatusDescription = value; }
        /// <summary>
        /// Czy zakończono komunikacje pozytywnie
        /// </summary>
        public bool Successfull { get => successfull; set => successfull = value; }
        public ITraceListener TraceListener { get => traceListener; set => traceListener = value; }

        /// <summary>
        /// Only code in this assembly can set the byte body. It is filled for binary uploads and
        /// for binary GET downloads.
        /// </summary>
        public byte[] ApiData { get; internal set; }
        public WebHeaderCollection LastResponseHeaders { get => _lastResponseHeaders; set => _lastResponseHeaders = value; }

        /// <summary>
        /// Prints nothing without a listener. A success shows the URL, the status and the length of
        /// the text body, which is 0 after a binary download. A failure replaces the length with
        /// the error message at Error level and adds the body as details.
        /// </summary>
        public void TraceResponseDetails()
        {
            if (traceListener == null)
                return;
            if (Successfull)
            {
                if (!string.IsNullOrEmpty(RequestUrl))
                    traceListener.Trace(" -- adres żądania:     " + RequestUrl, OutputCategory.Details);
                // The sending code sets a status description only on the failure path, so on
                // success this line prints the code followed by an empty description.
                traceListener.Trace($" -- odpowiedź serwera: {(int)HttpStatusCode} {HttpStatusDescription}", OutputCategory.Details);
                traceListener.Trace($" -- zwrócono znaków:   {ApiResponse?.Length ?? 0}", OutputCategory.Details);

            }
            else
            {
                if (!string.IsNullOrEmpty(RequestUrl))
                    traceListener.Trace(" -- adres żądania:     " + RequestUrl, OutputCategory.Details);
                traceListener.Trace($" -- odpowiedź serwera: {(int)HttpStatusCode} {HttpStatusDescription}", OutputCategory.Details);
                traceListener.Trace(" -- błąd serwera:      " + errorMessage, OutputCategory.Error);
                traceListener.Trace(" -- szczegóły:         " + ApiResponse, OutputCategory.Details);
            }
        }

        protected string apiResponse;
        private object responseDeserialized;
        protected string errorMessage;
        private HttpStatusCode httpStatusCode;
        private string httpStatusDescription;
        private bool successfull;
        private ITraceListener traceListener;
        private WebHeaderCollection _lastResponseHeaders;
    }
}
