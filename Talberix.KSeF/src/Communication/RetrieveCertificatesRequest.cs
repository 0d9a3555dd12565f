using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Lists the serial numbers of the certificates to retrieve.
    /// </summary>
    public class RetrieveCertificatesRequest
    {
        public List<string> certificateSerialNumbers { get; set; }
    }
}
