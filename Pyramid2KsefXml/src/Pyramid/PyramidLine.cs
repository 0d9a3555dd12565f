/*
 * Maps one LINE element: identifiers, descriptions, quantities, dates, free-text fields, order and
 * despatch references, plus a nested optional LINEPRI price block and a LINETAX tax block. On this
 * class only Quantity_Invoiced and Moa_203 are parsed as numbers by the serializer; the other
 * quantities, dates and case figures stay as raw text.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("LINE")]
    public class PyramidLine
    {
        [XmlElement("Line_No")]
        public string LineNo { get; set; } = null!;

        [XmlElement("Ean_Part_No")]
        public string? EanPartNo { get; set; }

        [XmlElement("PartNo")]
        public string PartNo { get; set; } = null!;

        [XmlElement("OurPartNo")]
        public string OurPartNo { get; set; } = null!;

        [XmlElement("ManufPartNo")]
        public string ManufPartNo { get; set; } = null!;

        [XmlElement("Description")]
        public string? Description { get; set; }

        [XmlElement("Description2")]
        public string? Description2 { get; set; }

        /// <summary>
        /// For decimal? members the serializer leaves null when the element is absent, but present
        /// text must be in XML number format, for example 12.50 with a dot; text such as 12,50
        /// makes deserialization of the whole invoice fail.
        /// </summary>
        [XmlElement("Quantity_Invoiced")]
        public decimal? QuantityInvoiced { get; set; }

        [XmlElement("Unit_Invoiced")]
        public string UnitInvoiced { get; set; } = null!;

        /// <summary>
        /// Unlike the invoiced quantity, the despatched quantity is kept as unparsed text, so it is
        /// not checked when the file is read.
        /// </summary>
        [XmlElement("Quantity_Despatched")]
        public string? QuantityDespatched { get; set; }

        [XmlElement("Unit_Despatched")]
        public string? UnitDespatched { get; set; }

        [XmlElement("Origin")]
        public string? Origin { get; set; } = null!;

        [XmlElement("IdentityRange")]
        public string? IdentityRange { get; set; }

        [XmlElement("Del_Date")]
        public string? DelDate { get; set; }

        [XmlElement("First_Del_Date")]
        public string? FirstDelDate { get; set; }

        [XmlElement("Last_Del_Date")]
        public string? LastDelDate { get; set; }

        [XmlElement("Txt_Qual")]
        public string? TxtQual { get; set; }

        [XmlElement("Txt")]
        public string? Txt { get; set; }

        [XmlElement("Txt2")]
        public string? Txt2 { get; set; }

        [XmlElement("Txt3")]
        public string? Txt3 { get; set; }

        [XmlElement("Txt4")]
        public string? Txt4 { get; set; }

        [XmlElement("Txt5")]
        public string? Txt5 { get; set; }

        /// <summary>
        /// Follows the same decimal rules as Quantity_Invoiced: null when absent, dot-decimal text
        /// when present.
        /// </summary>
        [XmlElement("Moa_203")]
        public decimal? Moa203 { get; set; }

        [XmlElement("Currency")]
        public string? Currency { get; set; }

        [XmlElement("Ord_No")]
        public string? OrdNo { get; set; }

        [XmlElement("Ord_No_Line")]
        public string OrdNoLine { get; set; } = null!;

        [XmlElement("Vendor_Ord_No")]
        public string? VendorOrdNo { get; set; }

        [XmlElement("Vendor_Ord_No_Line")]
        public string? VendorOrdNoLine { get; set; }

        [XmlElement("Desp_No")]
        public string? DespNo { get; set; }

        [XmlElement("Desp_Date")]
        public string? DespDate { get; set; }

        [XmlElement("Account_No")]
        public string? AccountNo { get; set; }

        [XmlElement("Ref_Pl")]
        public string? RefPl { get; set; }

        /// <summary>
        /// Nullable, so a line without a LINEPRI element deserializes with null here and readers
        /// must check it.
        /// </summary>
        [XmlElement("LINEPRI")]
        public PyramidLinePri? LinePri { get; set; }

        [XmlElement("LINETAX")]
        public PyramidLineTax LineTax { get; set; } = null!;

        [XmlElement("Case_EAN_Part_No")]
        public string? CaseEanPartNo { get; set; }

        [XmlElement("Case_Quant_Invoiced")]
        public string? CaseQuantInvoiced { get; set; }

        [XmlElement("Case_Unit_Invoiced")]
        public string? CaseUnitInvoiced { get; set; }

        [XmlElement("Case_Price_Invoiced")]
        public string? CasePriceInvoiced { get; set; }
    }
}
