using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Reply to opening a batch session: its reference number and one upload request per part.
    /// </summary>
    public class OpenBatchSessionResponse
    {
        public string referenceNumber { get; set; }
        public List<PartUploadRequest> partUploadRequests { get; set; }
    }
}
