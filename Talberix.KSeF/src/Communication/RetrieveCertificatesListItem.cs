using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// One retrieved certificate: content, name, serial number and type.
    /// </summary>
    public class RetrieveCertificatesListItem
    {
        public String certificate { get; set; }
        public String certificateName { get; set; }
        public String certificateSerialNumber { get; set; }
        public KsefCertificateType certificateType { get; set; }
    }
}
