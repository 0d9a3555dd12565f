using System.Collections.Generic;

using System.Linq;

using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Klasa posiadająca wyniki komunikacji podczas obsługi wysyłki.
    /// </summary>
    public class InteractiveInvoiceSendResults
    {
        /// <summary>
        /// Keys for ApiResponses, one for each stage of the interactive send.
        /// </summary>
        public const string ApiResponseKey_OpenOnlineSession = "OpenOnlineSession";
        public const string ApiResponseKey_OpenSessionStatus = "OpenSessionStatus";
        public const string ApiResponseKey_InvoiceSend = "InvoiceSend";
        public const string ApiResponseKey_SessionClose = "SessionClose";
        public const string ApiResponseKey_SessionInvoiceStatus = "SessionInvoiceStatus";
        public const string ApiResponseKey_SessionStatusAfter = "SessionStatusAfter";


        Faktura _faktura = null;
        Dictionary<string, string> _apiResponses = null;

        public InteractiveInvoiceSendResults()
        {
        }

        public InteractiveInvoiceSendResults(Faktura faktura) : this()
        {
            this._faktura = faktura;
        }

        /// <summary>
        /// Faktura wysyłana lub sprawdzana
        /// </summary>
        public Faktura Faktura
        {
            get
            {
                return _faktura;
            }
        }

        /// <summary>
        /// Informacje przekazywane z wywołania endpoint /sessions/online Zgodnie z kolejnością na liście.
        /// </summary>
        public OpenOnlineSessionResponse OpenOnlineSessionResponse { get; set; }

        /// <summary>
        /// Informacje przekazywane z wywołania endpoint /sessions/{referenceNumber} Zgodnie z kolejnością na liście.
        /// </summary>
        public SessionStatusResponse SessionStatusResponse { get; set; }

        /// <summary>
        /// Informacje przekazywane z wywołania endpoint /sessions/{referenceNumber}/invoices Zgodnie z kolejnością na liście.
        /// </summary>
        public SessionInvoicesResponse SessionInvoicesResponse { get; set; }

        /// <summary>
        /// Komunikat odnośnie głównego błędu przytrafionego podczas obsługi.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Treści z odpowiedzi zapytań przekazane z logiki, aby inne mogły je z tego pola skorzystać (nazwa = ApiResponseKey_ŹRÓDŁO).
        /// </summary>
        public Dictionary<string, string> ApiResponses
        {
            get
            {
                if (_apiResponses == null)
                    _apiResponses = new Dictionary<string, string>();

                return _apiResponses;
            }
            set
            {
                _apiResponses = value;
            }
        }

        /// <summary>
        /// Treść odpowiedzi ze wskazanego miejsca wykonywania kolejnych etapów obsługi
        /// </summary>
        /// <param name="apiResponseKey">ApiResponseKey_ŹRÓDŁO</param>
        /// <returns></returns>
        public string ApiResponse(string apiResponseKey)
        {
            // Returns null for a key that is absent instead of throwing.
            if (ApiResponses.ContainsKey(apiResponseKey))
            {
                return ApiResponses[apiResponseKey];
            }

            return null;
        }

        public string SessionReferenceNumber
        {
            get
            {
                // Null until the online session has been opened.
                return this.OpenOnlineSessionResponse?.ReferenceNumber;
            }
        }

        /// <summary>
        /// Zwraca status pozostawiony przez logikę.
        /// </summary>
        /// <returns></returns>
        public int? SessionFinalStatus()
        {
            // Null when no status has been recorded.
            return this.SessionStatusResponse?.Status?.code;
        }

        /// <summary>
        /// Jak nic nie przekazywano to zakłada, że SessionInvoicesResponse ma tylko jeden wpis.
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public string InvoiceKsefNumber(string invoiceId = null)
        {
            // Returns a KSeF number only when the invoice has status code 200. Without an id, a
            // list of zero or several invoices gives null.
            if (this.SessionInvoicesResponse != null)
            {
                if (!string.IsNullOrEmpty(invoiceId))
                {
                    SessionInvoiceStatusResponse invoice = this.SessionInvoicesResponse.Invoices
                                                                            .Where(i => i.InvoiceNumber == invoiceId)
                                                                            .FirstOrDefault();
                    if (invoice?.Status?.code == 200)
                    {
                        return invoice.KsefNumber;
                    }
                }
                else if (this.SessionInvoicesResponse.Invoices?.Count == 1)
                {
                    SessionInvoiceStatusResponse invoice = this.SessionInvoicesResponse.Invoices.First();
                    if (invoice.Status?.code == 200)
                    {
                        return invoice.KsefNumber;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Jak nic nie przekazywano to zakłada, że SessionInvoicesResponse ma tylko jeden wpis.
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public SessionInvoiceStatusResponse Invoice(string invoiceId = null)
        {
            // Unlike InvoiceKsefNumber, this returns the entry whatever its status. With an id, a
            // null Invoices list throws.
            if (this.SessionInvoicesResponse != null)
            {
                if (!string.IsNullOrEmpty(invoiceId))
                {
                    return this.SessionInvoicesResponse.Invoices
                                                                            .Where(i => i.InvoiceNumber == invoiceId)
                                                                            .FirstOrDefault();
                }
                else if (this.SessionInvoicesResponse.Invoices?.Count == 1)
                {
                    return this.SessionInvoicesResponse.Invoices.First();
                }
            }

            return null;
        }

        public string AsJson()
        {
            return this.ToJson<InteractiveInvoiceSendResults>();
        }
    }
}
