/*
 * Maps the invoice HEAD block: output and document type, invoice number and date, delivery dates,
 * order information and four legal free-text fields. Dates are kept as raw strings, so their
 * format is neither checked nor converted here. Nullable members may be absent from the XML, while
 * MultipleOrders, Output_type and Type are declared non-null, marking them as expected in every
 * HEAD.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml
{
    [XmlRoot("HEAD")]
    public class PyramidHeader
    {
        [XmlElement("IAID")]
        public string? IAID { get; set; }

        [XmlElement("MultipleOrders")]
        public string MultipleOrders { get; set; } = null!;

        [XmlElement("Output_type")]
        public string OutputType { get; set; } = null!;

        [XmlElement("Payex_SerialNumber")]
        public string? PayexSerialNumber { get; set; }

        /// <summary>
        /// Type is free text, not an enum, so any value deserializes.
        /// </summary>
        [XmlElement("Type")]
        public string Type { get; set; } = null!;

        [XmlElement("InvoiceNo")]
        public string? InvoiceNo { get; set; }

        [XmlElement("InvoiceDate")]
        public string? InvoiceDate { get; set; }

        [XmlElement("Real_Del_Date")]
        public string? RealDelDate { get; set; }

        [XmlElement("Real_Del_Ship")]
        public string? RealDelShip { get; set; }

        [XmlElement("Del_Date_Start")]
        public string? DelDateStart { get; set; }

        [XmlElement("Del_Date_End")]
        public string? DelDateEnd { get; set; }

        [XmlElement("BracketNo")]
        public string? BracketNo { get; set; }

        [XmlElement("GenOrderInfo")]
        public string? GenOrderInfo { get; set; }

        [XmlElement("LegalFtxABL")]
        public string? LegalFtxABL { get; set; }

        [XmlElement("LegalFtxREG")]
        public string? LegalFtxREG { get; set; }

        [XmlElement("LegalFtxTXD")]
        public string? LegalFtxTXD { get; set; }

        [XmlElement("LegalFtxAAB")]
        public string? LegalFtxAAB { get; set; }
    }
}
