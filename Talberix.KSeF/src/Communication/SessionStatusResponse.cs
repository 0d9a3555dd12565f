using System;


using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Status of a session as returned by the API.
    /// </summary>
    public class SessionStatusResponse : ApiResponse
    {
        public StatusInfo Status { get; set; }
        public string ValidUntil { get; set; }

        /// <summary>
        /// Czy sesja jest jeszcze ważna.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsValid
        {
            get
            {
                // Throws if ValidUntil is null or cannot be parsed. The comparison uses local
                // time.
                return DateTime.Parse(ValidUntil) > DateTime.Now;
            }
        }
        /// <summary>
        /// Może nie być zwracane jeśli sesja nie została jeszcze zakończona.
        /// </summary>
        public UpoResponse Upo { get; set; }
        /// <summary>
        /// Liczba faktur przekazana w sesji (niezależnie od tego czy została przyjęta czy nie).
        /// </summary>
        public int? InvoiceCount { get; set; }
        /// <summary>
        /// Przyjęta liczba faktur w sesji.
        /// </summary>
        public int? SuccessfulInvoiceCount { get; set; }
        /// <summary>
        /// Odrzucona liczba faktur w sesji.
        /// </summary>
        public int? FailedInvoiceCount { get; set; }

        public string AsJson()
        {
            return this.ToJson<SessionStatusResponse>();
        }

        public bool IsSuccessfull()
        {
            // A missing Status counts as not successful.
            return Status?.IsSuccesStatus() ?? false;
        }
    }
}
