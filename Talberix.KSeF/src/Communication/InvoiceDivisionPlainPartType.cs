using System.Xml.Serialization;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Plaintext part of a divided invoice package.
    /// </summary>
    public class InvoiceDivisionPlainPartType
    {

        // plaintext part expiration date
        public string partExpiration { get; set; }

        // plaintext part name
        public string partName { get; set; }

        // plaintext part number
        public int partNumber { get; set; }

        // patial range start - plaintext from part
        public string partRangeFrom { get; set; }

        // patial range end - plaintext to part
        public string partRangeTo { get; set; }

        // plaintext part reference number
        public string partReferenceNumber { get; set; }
        /// <summary>
        /// Hash of the plaintext part.
        /// </summary>
        public FileUnlimitedHashType plainPartHash { get; set; }
    }
}
