using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Odpowiedź na żądanie listy sesji uwierzytelniania.
    /// </summary>
    public class AuthenticationListResponse : ApiResponse
    {
        /// <summary>
        /// Token kontynuacji zwrócony przy odpowiedzi na zapytanie o listę sesji
        /// uwierzytelniania (jeśli lista musi być pobrana w kilku odpowiedziach).
        /// </summary>
        public string continuationToken { get; set; }

        /// <summary>
        /// Lista obiektów AuthenticationListItem reprezentujących pojedyncze
        /// sesje uwierzytelniania (IsCurrent oznacza bieżącą sesję).
        /// </summary>
        public List<AuthenticationListItem> items { get; set; }
    }
}
