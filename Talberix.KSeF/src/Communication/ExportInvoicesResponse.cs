using System.Xml.Serialization;

namespace Talberix.KSeF.Communication
{
    public class ExportInvoicesResponse : ApiResponse
    {
        string _operationReferenceNumber;

        /// <summary>
        /// The API answers with referenceNumber; without an own value this gives the inherited one.
        /// </summary>
        public string OperationReferenceNumber
        {
            get { return string.IsNullOrEmpty(_operationReferenceNumber) ? referenceNumber : _operationReferenceNumber; }
            set { _operationReferenceNumber = value; }
        }

        /// <summary>
        /// Excluded from XML serialization, and only this assembly can set it.
        /// </summary>
        [XmlIgnore]
        public SymmetricKeyInfo SymmetricKeyInfo { get; internal set; }
    }
}
