/*
 * Status of an invoice export with its completion date and package; IsSuccessfull returns false
 * when Status is null, and the symmetric key is excluded from XML serialization.
 */
using System.Xml.Serialization;

namespace Talberix.KSeF.Communication
{
    public class InvoiceExportStatusResponse : ApiResponse
    {
        public StatusInfo Status { get; set; }

        public string CompletedDate { get; set; }
        public InvoicePackage Package { get; set; }

        [XmlIgnore]
        public SymmetricKeyInfo SymmetricKeyInfo { get; set; }

        public bool IsSuccessfull()
        {
            return Status?.IsSuccesStatus() ?? false;
        }
    }
}
