using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Lista tokenów KSeF; continuationToken wskazuje kolejną stronę
    /// </summary>
    public class QueryTokensResponse
    {
        public string continuationToken { get; set; }
        public List<QueryTokensResponseItem> tokens { get; set; }
    }
}
