using System.Xml.Serialization;

namespace Talberix.KSeF.Communication
{
    public class ExportInvoicesResponse : ApiResponse
    {
        public string OperationReferenceNumber { get; set; }

        /// <summary>
        /// Excluded from XML serialization, and only this assembly can set it.
        /// </summary>
        [XmlIgnore]
        public SymmetricKeyInfo SymmetricKeyInfo { get; internal set; }
    }
}
