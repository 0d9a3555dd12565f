using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Session query page: continuation token and session items, on the shared ApiResponse base.
    /// </summary>
    public class SessionsQueryResponse : ApiResponse
    {
        public string ContinuationToken { get; set; }
        public List<SessionsQueryResponseItem> Sessions { get; set; }
    }
}
