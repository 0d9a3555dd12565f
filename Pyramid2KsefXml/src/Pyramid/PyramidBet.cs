/*
 * XML-serializer mapping of an invoice's BET block: currency codes, exchange rates and their dates
 * for the invoice and for VAT, plus due date and due days. Every value, numeric or date, is kept
 * as the raw element text, so parsing and format checks fall to whoever reads these properties.
 */
using System.Xml.Serialization;

namespace Pyramid2KsefXml.Pyramid
{
    [XmlRoot("BET")]
    public class PyramidBet
    {
        [XmlElement("Currency_Code")]
        public string CurrencyCode { get; set; } = null!;

        [XmlElement("Currency_Invoice")]
        public string CurrencyInvoice { get; set; } = null!;

        [XmlElement("Currency_Rate")]
        public string CurrencyRate { get; set; } = null!;

        [XmlElement("Currency_Rate_Date")]
        public string CurrencyRateDate { get; set; } = null!;

        [XmlElement("Vat_Currency")]
        public string VatCurrency { get; set; } = null!;

        [XmlElement("Vat_CurrencyRate")]
        public string VatCurrencyRate { get; set; } = null!;

        [XmlElement("Vat_CurrencyRateDate")]
        public string VatCurrencyRateDate { get; set; } = null!;

        [XmlElement("DueDate")]
        public string DueDate { get; set; } = null!;

        [XmlElement("Duedays")]
        public string Duedays { get; set; } = null!;
    }
}
