using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Query filters for listing sessions. Unset values are left null. The dates are strings, so
    /// their format is not checked here.
    /// </summary>
    public class GetSessionsQueryParameters
    {
        /// <summary>
        /// Maksymalna liczba obiektów na odpowiedź.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Null leaves the session type unrestricted.
        /// </summary>
        public SessionType? SessionType { get; set; }

        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Data utworzenia od.
        /// </summary>
        public string DateCreatedFrom { get; set; }

        /// <summary>
        /// Data utworzenia do.
        /// </summary>
        public string DateCreatedTo { get; set; }

        /// <summary>
        /// Data zamknięcia od.
        /// </summary>
        public string DateClosedFrom { get; set; }

        /// <summary>
        /// Data zamknięcia do.
        /// </summary>
        public string DateClosedTo { get; set; }

        /// <summary>
        /// Data modyfikacji od.
        /// </summary>
        public string DateModifiedFrom { get; set; }

        /// <summary>
        /// Data modyfikacji do.
        /// </summary>
        public string DateModifiedTo { get; set; }

        /// <summary>
        /// Statusy sesji do wyszukania.
        /// </summary>
        public List<CommonSessionStatus> Statuses { get; set; }

        /// <summary>Token kontynuacji zwrócony przy odpowiedzi na zapytanie o listę sesji (jeśli lista musi być pobrana w kilku odpowiedziach).</summary>
        public string ContinuationToken { get; set; }
    }
}
