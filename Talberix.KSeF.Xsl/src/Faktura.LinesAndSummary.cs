/*
 * Writes the invoice-lines table, the total amount due and the summary by tax rate for an invoice
 * as HTML, using the helpers of the other part of this partial class (ChildValue, HasChild,
 * WriteTextElement, FormatNumber and the cached pictures). Each method loops over the name-20
 * children of the node it is given and writes nothing for an invoice that lacks the data it
 * renders. Elements opened with WriteStartLiteralElement are closed with the checked
 * WriteEndElement, and rows and cells inside them use unchecked starts and ends.
 */
namespace Talberix.KSeF.Xsl {
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class Faktura {
        
        /// <summary>
        /// Writes the invoice lines (FaWiersz) as one bordered table per invoice. The codes and
        /// less common amounts of a line go under its name; a line marked as the state before
        /// correction gets the "korekta-bylo" class.
        /// </summary>
        private static void WriteInvoiceLines(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator lines = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                // An invoice child without any line gets neither a heading nor a table.
                if (!HasChild(runtime, invoices.Current, 88)) {
                    continue;
                }
                WriteSectionHeading(output, "Pozycje");
                WriteDataLine(runtime, "Faktura wystawiona w walucie: ", ChildValue(runtime, invoices.Current, 25));
                // The header row has ten columns, and each data row below writes its ten cells in
                // the same order; a new column needs both a th here and a td there.
                WriteStartLiteralElement(output, "table", "wiersze-faktury bordered break-word");
                output.WriteStartElementUnchecked("tr");
                output.StartElementContentUnchecked();
                WriteTextElement(output, "th", null, "Lp.");
                WriteTextElement(output, "th", null, "Nazwa towaru lub usługi");
                WriteTextElement(output, "th", null, "Cena jedn. netto");
                WriteTextElement(output, "th", null, "Cena jedn. brutto");
                WriteTextElement(output, "th", null, "Ilość");
                WriteTextElement(output, "th", null, "Miara");
                WriteTextElement(output, "th", null, "Rabat");
                WriteTextElement(output, "th", null, "Stawka podatku");
                WriteTextElement(output, "th", null, "Wartość sprzedaży netto");
                WriteTextElement(output, "th", null, "Wartość sprzedaży brutto");
                output.WriteEndElementUnchecked("tr");
                lines.Create(invoices.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(7));
                while (lines.MoveNext()) {
                    XPathNavigator line = lines.Current;
                    // Only the exact text "1" marks a line as the state before correction; the
                    // same flag adds the class to the row and a detail under the name.
                    bool before = ChildValue(runtime, line, 114) == "1";
                    output.WriteStartElementUnchecked("tr");
                    if (before) {
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("korekta-bylo");
                        output.WriteEndAttributeUnchecked();
                    }
                    output.StartElementContentUnchecked();
                    WriteTextElement(output, "td", "srodek", ChildValue(runtime, line, 89));
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("lewa");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // An absent name is written as empty text, so the detail divs still go into
                    // the same cell.
                    output.WriteStringUnchecked(ChildValue(runtime, line, 92) ?? "");
                    // Each detail is a separate div under the name and is skipped when its value
                    // is null.
                    WriteLineDetail(runtime, "Indeks: ", ChildValue(runtime, line, 93));
                    WriteLineDetail(runtime, "GTIN: ", ChildValue(runtime, line, 94));
                    WriteLineDetail(runtime, "PKWiU: ", ChildValue(runtime, line, 95));
                    WriteLineDetail(runtime, "CN: ", ChildValue(runtime, line, 96));
                    WriteLineDetail(runtime, "PKOB: ", ChildValue(runtime, line, 97));
                    WriteLineDetail(runtime, "GTU: ", ChildValue(runtime, line, 110));
                    WriteLineDetail(runtime, "Procedura: ", ChildValue(runtime, line, 111));
                    WriteLineDetail(runtime, "UU_ID: ", ChildValue(runtime, line, 90));
                    WriteLineDetail(runtime, "Data dostawy lub wykonania usługi: ", ChildValue(runtime, line, 91));
                    WriteLineDetail(runtime, "Kwota podatku: ", FormatNumber(runtime, ChildValue(runtime, line, 105), AmountPicture(runtime)));
                    WriteLineDetail(runtime, "Stawka podatku OSS: ", ChildValue(runtime, line, 107));
                    WriteLineDetail(runtime, "Kwota akcyzy: ", FormatNumber(runtime, ChildValue(runtime, line, 109), AmountPicture(runtime)));
                    WriteLineDetail(runtime, "Kurs waluty: ", ChildValue(runtime, line, 113));
                    // An empty string rather than null makes WriteLineDetail print the header
                    // alone; for a flag of "1" the div holds just the label text.
                    WriteLineDetail(runtime, "Towar lub usługa z załącznika nr 15 do ustawy", ChildValue(runtime, line, 108) == "1" ? "" : null);
                    WriteLineDetail(runtime, "Stan przed korektą", before ? "" : null);
                    output.WriteEndElementUnchecked("td");
                    // The two unit prices use the price picture, the quantity uses the quantity
                    // picture, and the remaining amounts use the amount picture.
                    WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 100), PricePicture(runtime)));
                    WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 101), PricePicture(runtime)));
                    WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 99), QuantityPicture(runtime)));
                    WriteTextElement(output, "td", "srodek", ChildValue(runtime, line, 98));
                    WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 102), AmountPicture(runtime)));
                    // The rate cell goes through RateText, so numeric rates get a percent sign.
                    WriteTextElement(output, "td", "srodek", RateText(ChildValue(runtime, line, 106)));
                    WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 103), AmountPicture(runtime)));
                    WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 104), AmountPicture(runtime)));
                    output.WriteEndElementUnchecked("tr");
                }
                // Closes the lines table, which was opened with the checked literal start.
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes one small detail line under a line name; nothing for a null value.
        /// </summary>
        private static void WriteLineDetail(XmlQueryRuntime runtime, string header, string value) {
            if (value != null) {
                // Header and value are joined into one text node; "Indeks: " with "A1" gives
                // "Indeks: A1".
                WriteTextElement(runtime.Output, "div", "tagname", header + value);
            }
        }
        
        /// <summary>
        /// A numeric tax rate gets a percent sign; codes such as "zw", "np" or "oo" stay as they
        /// are.
        /// </summary>
        private static string RateText(string rate) {
            // XPath number rules decide: "23" is a number and becomes "23%", "0" becomes "0%",
            // "zw" converts to NaN and stays "zw", and null stays null so the cell is left empty.
            return (rate != null && !double.IsNaN(XsltConvert.ToDouble(rate))) ? rate + "%" : rate;
        }
        
        /// <summary>
        /// Writes the total amount due (P_15) with the currency code, right-aligned as the payment
        /// summary.
        /// </summary>
        private static void WriteTotalAmountDue(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                string total = ChildValue(runtime, invoices.Current, 112);
                // An invoice child without a total writes nothing, not even an empty summary div.
                if (total == null) {
                    continue;
                }
                WriteStartLiteralElement(output, "div", "payment-summary mt10");
                WriteTextElement(output, "span", "data-header", "Kwota należności ogółem: ");
                // The total is not null here, so FormatNumber always gives text; an absent
                // currency code leaves only a trailing space after the amount.
                WriteTextElement(output, "span", "data-value", FormatNumber(runtime, total, AmountPicture(runtime)) + " " + ChildValue(runtime, invoices.Current, 25));
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes the summary by tax rate (P_13_x net, P_14_x tax, P_14_xW tax in PLN) with the
        /// gross computed as net plus tax, then the excise refund flag.
        /// </summary>
        private static void WriteTaxRateSummary(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            // The net-amount names of the thirteen rows, in the same order as the WriteRateRow
            // calls below; the table is shown when any of them exists, so a new row needs its net
            // name added here as well.
            int[] netNames = { 115, 118, 121, 124, 127, 129, 130, 131, 132, 133, 134, 135, 136 };
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                XPathNavigator fa = invoices.Current;
                bool hasRates = false;
                foreach (int net in netNames) {
                    // Any single present net amount turns the table on; the loop continues but the
                    // result does not change.
                    hasRates = hasRates || HasChild(runtime, fa, net);
                }
                if (hasRates) {
                    WriteSectionHeading(output, "Podsumowanie stawek podatku");
                    WriteStartLiteralElement(output, "table", "bordered break-word");
                    output.WriteStartElementUnchecked("tr");
                    output.StartElementContentUnchecked();
                    WriteTextElement(output, "th", null, "Stawka podatku");
                    WriteTextElement(output, "th", null, "Kwota netto");
                    WriteTextElement(output, "th", null, "Kwota podatku");
                    WriteTextElement(output, "th", null, "Kwota brutto");
                    WriteTextElement(output, "th", null, "Kwota podatku w PLN");
                    output.WriteEndElementUnchecked("tr");
                    WriteRateRow(runtime, fa, "23% lub 22%", 115, 116, 117);
                    WriteRateRow(runtime, fa, "8% lub 7%", 118, 119, 120);
                    WriteRateRow(runtime, fa, "5%", 121, 122, 123);
                    WriteRateRow(runtime, fa, "4% lub 3% (ryczałt dla taksówek osobowych)", 124, 125, 126);
                    // A tax name of -1 means no such field: the first four rates have tax and PLN
                    // tax, OSS has tax but no PLN tax, and the remaining rates have neither.
                    WriteRateRow(runtime, fa, "Procedura szczególna OSS", 127, 128, -1);
                    WriteRateRow(runtime, fa, "0% (z wyłączeniem WDT i eksportu)", 129, -1, -1);
                    WriteRateRow(runtime, fa, "0% (wewnątrzwspólnotowa dostawa towarów)", 130, -1, -1);
                    WriteRateRow(runtime, fa, "0% (eksport)", 131, -1, -1);
                    WriteRateRow(runtime, fa, "Zwolnione od podatku", 132, -1, -1);
                    WriteRateRow(runtime, fa, "Poza terytorium kraju", 133, -1, -1);
                    WriteRateRow(runtime, fa, "Usługi z art. 100 ust. 1 pkt 4 ustawy", 134, -1, -1);
                    WriteRateRow(runtime, fa, "Odwrotne obciążenie", 135, -1, -1);
                    WriteRateRow(runtime, fa, "Procedura marży", 136, -1, -1);
                    output.WriteEndElement();
                }
                // The excise refund flag is checked independently of the table and prints only for
                // the exact text "1".
                if (ChildValue(runtime, fa, 137) == "1") {
                    WriteDataLine(runtime, "Informacja dodatkowa związana ze zwrotem podatku akcyzowego zawartego w cenie oleju napędowego: ", "Tak");
                }
            }
        }
        
        /// <summary>
        /// Writes one rate row when its net amount exists. A tax name of -1 means the rate has no
        /// tax field, so the gross equals the net.
        /// </summary>
        private static void WriteRateRow(XmlQueryRuntime runtime, XPathNavigator fa, string label, int netName, int taxName, int taxPlnName) {
            string net = ChildValue(runtime, fa, netName);
            // A row is left out when its net amount is absent, even if a tax amount exists.
            if (net == null) {
                return;
            }
            // A negative name is never looked up, so it can never match a real child.
            string tax = taxName < 0 ? null : ChildValue(runtime, fa, taxName);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            WriteTextElement(output, "td", "lewa", label);
            WriteTextElement(output, "td", "prawa", FormatNumber(runtime, net, AmountPicture(runtime)));
            WriteTextElement(output, "td", "prawa", FormatNumber(runtime, tax, AmountPicture(runtime)));
            // Gross is computed as doubles and turned back into text before formatting. Example:
            // net "100" and tax "23" give 123; with no tax field the gross equals the net.
            WriteTextElement(output, "td", "prawa", FormatNumber(runtime, XsltConvert.ToString(XsltConvert.ToDouble(net) + (tax == null ? 0 : XsltConvert.ToDouble(tax))), AmountPicture(runtime)));
            // The PLN tax cell stays empty when the row has no PLN field or the element is absent.
            WriteTextElement(output, "td", "prawa", FormatNumber(runtime, taxPlnName < 0 ? null : ChildValue(runtime, fa, taxPlnName), AmountPicture(runtime)));
            output.WriteEndElementUnchecked("tr");
        }
    }
}
