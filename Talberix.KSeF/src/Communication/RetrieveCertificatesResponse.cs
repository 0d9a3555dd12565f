using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Wraps the list of retrieved certificates.
    /// </summary>
    public class RetrieveCertificatesResponse
    {
        public List<RetrieveCertificatesListItem> certificates { get; set; }
    }
}
