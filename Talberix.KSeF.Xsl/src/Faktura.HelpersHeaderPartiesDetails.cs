/*
 * Renders the header, the parties and the details section of an invoice as HTML through the XSLT
 * runtime's output writer. Every method reads the source through ChildValue and HasChild, which
 * look up a child by an atomized name index in the namespace of name 7. Every method writes
 * through the same XmlQueryOutput, so each write helper must be called at a point where the output
 * is inside element content. Elements opened with WriteStartLiteralElement or another checked
 * start must be closed with the checked WriteEndElement; unchecked starts are closed with
 * WriteEndElementUnchecked and the same name. The amount, price and quantity pictures are built on
 * the first request and then read from runtime global slots 2, 3 and 4.
 */
namespace Talberix.KSeF.Xsl {
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class Faktura {
        
        /// <summary>
        /// Starts a top-level literal element of a section the way the generated writers do: the
        /// local name, the four namespace declarations, an optional class, then element content.
        /// The caller closes it with WriteEndElement.
        /// </summary>
        private static void WriteStartLiteralElement(XmlQueryOutput output, string localName, string cssClass) {
            // The checked local-name start is used here, unlike the nested helpers, so this
            // element can follow content the caller has already written.
            output.WriteStartElementLocalName(localName);
            // Namespace declarations, like the class attribute after them, must be written before
            // StartElementContentUnchecked; once content has started the start tag can take no
            // more.
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            // A null class writes no attribute at all rather than an empty class="".
            if (cssClass != null) {
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked(cssClass);
                output.WriteEndAttributeUnchecked();
            }
            // From here on only content may follow; the caller writes text or children and then
            // closes the element with WriteEndElement.
            output.StartElementContentUnchecked();
        }
        
        /// <summary>
        /// Writes one nested element with an optional class and text. A null text leaves the
        /// element empty, so table cells keep their place.
        /// </summary>
        internal static void WriteTextElement(XmlQueryOutput output, string localName, string cssClass, string text) {
            // The unchecked start needs the parent to be in content already, for example after the
            // parent's StartElementContentUnchecked.
            output.WriteStartElementUnchecked(localName);
            if (cssClass != null) {
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked(cssClass);
                output.WriteEndAttributeUnchecked();
            }
            output.StartElementContentUnchecked();
            // Example: WriteTextElement(output, "td", "prawa", null) writes an empty td with class
            // prawa, so the row keeps its column count.
            if (text != null) {
                output.WriteStringUnchecked(text);
            }
            // The unchecked end writes the name it is given, so it must be the same localName that
            // was opened above.
            output.WriteEndElementUnchecked(localName);
        }
        
        /// <summary>
        /// Writes the spacer line and the heading that open a section.
        /// </summary>
        private static void WriteSectionHeading(XmlQueryOutput output, string heading) {
            // The no-break space gives the spacer div text content, so it is not written as an
            // empty element.
            WriteStartLiteralElement(output, "div", "line-basic");
            output.WriteStringUnchecked("\u00A0");
            output.WriteEndElement();
            WriteStartLiteralElement(output, "h2", "mb10");
            output.WriteStringUnchecked(heading);
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Returns the string value of the first child with the given name in the invoice namespace
        /// (name 7), or null when there is none, so callers can tell an absent element from an
        /// empty one.
        /// </summary>
        private static string ChildValue(XmlQueryRuntime runtime, XPathNavigator parent, int name) {
            ElementContentIterator children = default(ElementContentIterator);
            // Only children whose local name is the given name and whose namespace is name 7
            // match; the same local name in any other namespace is ignored.
            children.Create(parent, runtime.GetAtomizedName(name), runtime.GetAtomizedName(7));
            // Only the first match is read. Example: two matching children with values "A" and "B"
            // give "A"; a matching child with no text gives "" rather than null.
            return children.MoveNext() ? children.Current.Value : null;
        }
        
        /// <summary>
        /// Returns true when the parent has at least one child with the given name in the invoice
        /// namespace.
        /// </summary>
        private static bool HasChild(XmlQueryRuntime runtime, XPathNavigator parent, int name) {
            // An element that is present but empty still counts, because its value is "" and not
            // null.
            return ChildValue(runtime, parent, name) != null;
        }
        
        /// <summary>
        /// Writes a "data-line" div with a header span and a value span, the same markup as the
        /// generated writers. Nothing is written for a null value.
        /// </summary>
        private static void WriteDataLine(XmlQueryRuntime runtime, string header, string value) {
            // Callers pass ChildValue results straight in, so an absent element drops the whole
            // line, header included.
            if (value == null) {
                return;
            }
            XmlQueryOutput output = runtime.Output;
            // Written with unchecked calls, so this must run while the enclosing element is
            // already in content.
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-line");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            WriteTextElement(output, "span", "data-header", header);
            WriteTextElement(output, "span", "data-value", value);
            output.WriteEndElementUnchecked("div");
        }
        
        /// <summary>
        /// Writes a data line whose value is produced by the dispatcher ApplyTemplates for each
        /// child of the given name, so country and currency codes get the code rendering of
        /// WriteCodeWithName. Nothing is written when there is no such child.
        /// </summary>
        private static void WriteCodeLine(XmlQueryRuntime runtime, string header, XPathNavigator parent, int name) {
            ElementContentIterator codes = default(ElementContentIterator);
            // The check comes first so that no div holding only a header is written when the code
            // element is absent.
            if (!HasChild(runtime, parent, name)) {
                return;
            }
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-line");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            WriteTextElement(output, "span", "data-header", header);
            // The value span is opened with the checked call and gets no
            // StartElementContentUnchecked; its content comes from ApplyTemplates and it is closed
            // with the checked WriteEndElement.
            output.WriteStartElementLocalName("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-value");
            output.WriteEndAttributeUnchecked();
            codes.Create(parent, runtime.GetAtomizedName(name), runtime.GetAtomizedName(7));
            // Every matching child is rendered in document order inside the same span, so two
            // codes end up side by side in one value.
            while (codes.MoveNext()) {
                ApplyTemplates(runtime, codes.Current);
            }
            output.WriteEndElement();
            output.WriteEndElementUnchecked("div");
        }
        
        /// <summary>
        /// Same job as ApplyTemplates: dispatches one node to its template (used for the address
        /// parts in the transaction terms).
        /// </summary>
        private static void WriteInlineTextUnchecked(XmlQueryRuntime runtime, XPathNavigator node) {
            ApplyTemplates(runtime, node);
        }
        
        /// <summary>
        /// format-number(value, picture, 'pl'). A null value stays null, so the line or cell it
        /// feeds is skipped or left empty.
        /// </summary>
        private static string FormatNumber(XmlQueryRuntime runtime, string value, IList<XPathItem> picture) {
            // Passing null through lets callers chain FormatNumber directly into WriteDataLine or
            // WriteTextElement without their own null check.
            if (value == null) {
                return null;
            }
            // The text is first converted with XPath number rules, so text that is not a number
            // becomes NaN before formatting; the picture is then applied under the decimal format
            // named "pl".
            return runtime.XsltFunctions.FormatNumberDynamic(XsltConvert.ToDouble(value), XsltConvert.ToString(picture), new XmlQualifiedName("pl", ""), "pl");
        }
        
        /// <summary>
        ///Execute the global variable declared in the stylesheet.
        ///</summary>
        private static IList<XPathItem> AmountPicture(XmlQueryRuntime runtime) {
            XmlQueryItemSequence sequence = default(XmlQueryItemSequence);
            // The picture for amounts: space grouping and two decimals under the "pl" decimal
            // format, cached in slot 2 after the first call.
            if ((runtime.IsGlobalComputed(2) == false)) {
                runtime.SetGlobalValue(2, sequence = XmlQueryItemSequence.CreateOrReuse(sequence, XmlILStorageConverter.StringToAtomicValue("### ### ##0.00", 1, runtime)));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(2)));
        }
        
        /// <summary>
        ///Execute the global variable declared in the stylesheet.
        ///</summary>
        private static IList<XPathItem> PricePicture(XmlQueryRuntime runtime) {
            XmlQueryItemSequence sequence = default(XmlQueryItemSequence);
            // Unit prices keep up to eight decimals (slot 3).
            if ((runtime.IsGlobalComputed(3) == false)) {
                // The picture allows at least two and at most eight fraction digits: a price of
                // 12.5 keeps two decimals, and 0.12345678 keeps all eight.
                runtime.SetGlobalValue(3, sequence = XmlQueryItemSequence.CreateOrReuse(sequence, XmlILStorageConverter.StringToAtomicValue("### ### ##0.00######", 1, runtime)));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(3)));
        }
        
        /// <summary>
        ///Execute the global variable declared in the stylesheet.
        ///</summary>
        private static IList<XPathItem> QuantityPicture(XmlQueryRuntime runtime) {
            XmlQueryItemSequence sequence = default(XmlQueryItemSequence);
            // Quantities print without trailing zeros, up to six decimals (slot 4).
            if ((runtime.IsGlobalComputed(4) == false)) {
                // The picture allows zero to six fraction digits, so a quantity of 3 prints with
                // no fraction and 2.5 prints with one.
                runtime.SetGlobalValue(4, sequence = XmlQueryItemSequence.CreateOrReuse(sequence, XmlILStorageConverter.StringToAtomicValue("### ### ##0.######", 1, runtime)));
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(4)));
        }
        
        /// <summary>
        /// Writes the logo image from the visualisation options, with the margins and maximum sizes
        /// of its logo options as inline style (pixels).
        /// </summary>
        private static void WriteLogo(XmlQueryRuntime runtime, XPathNavigator context) {
            ElementContentIterator options = default(ElementContentIterator);
            string logo;
            string size;
            // When TryGetChildValue reports no logo value, no img is written and the style values
            // are never read.
            if (!TryGetChildValue(runtime, context, 0, 10, out logo)) {
                return;
            }
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementUnchecked("img");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("logo");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("src");
            output.WriteStringUnchecked(logo);
            output.WriteEndAttributeUnchecked();
            // The style attribute stays open while each child found by the loop below appends its
            // declarations, so several option elements merge into one style string.
            output.WriteStartAttributeUnchecked("style");
            options.Create(context, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (options.MoveNext()) {
                // Each value is inserted as given with "px" appended; a value of 10 becomes
                // "margin-top: 10px; ".
                if (TryGetChildValue(runtime, options.Current, 3, 11, out size)) {
                    output.WriteStringUnchecked("margin-top: " + size + "px; ");
                }
                if (TryGetChildValue(runtime, options.Current, 3, 12, out size)) {
                    output.WriteStringUnchecked("margin-left: " + size + "px; ");
                }
                if (TryGetChildValue(runtime, options.Current, 3, 13, out size)) {
                    output.WriteStringUnchecked("margin-bottom: " + size + "px; ");
                }
                if (TryGetChildValue(runtime, options.Current, 3, 14, out size)) {
                    // Only the two maximum sizes carry !important.
                    output.WriteStringUnchecked("max-height: " + size + "px !important; ");
                }
                if (TryGetChildValue(runtime, options.Current, 3, 15, out size)) {
                    output.WriteStringUnchecked("max-width: " + size + "px !important; ");
                }
            }
            // With no option values the img still gets a style attribute, but an empty one.
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The img is closed right after its start tag, so it never has children.
            output.WriteEndElementUnchecked("img");
        }
        
        /// <summary>
        /// Writes the page header: the logo (left for the Left and LeftTop positions, otherwise
        /// right), the KSeF title, the KSeF number and acceptance date, then the invoice number,
        /// kind and form code. The header element carries no namespace declarations, so the PDF
        /// header extraction finds it by its opening tag.
        /// </summary>
        private static void WritePageHeader(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator headers = default(ElementContentIterator);
            ElementContentIterator invoices = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            // Only LeftTop or Left put the logo on the left; any other or absent value puts it on
            // the right, so exactly one of the two WriteLogo calls below runs.
            bool logoLeft = ContainsNestedValue(runtime, node, "LeftTop") || ContainsNestedValue(runtime, node, "Left");
            string value;
            // Started through the checked call, which first ends the start tag of the enclosing
            // div; an unchecked start here would merge into that tag.
            output.WriteStartElementLocalName("header");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("header-info");
            output.WriteEndAttributeUnchecked();
            // The header holds two divs: the left one has the logo when it goes left and the
            // title, and the right one has the logo when it goes right and the KSeF number data.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("header-info-left");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            if (logoLeft) {
                WriteLogo(runtime, node);
            }
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("ksef-title");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Krajowy System ");
            // The title renders as "Krajowy System e-Faktur" with only the "e" in bold.
            WriteTextElement(output, "b", null, "e");
            output.WriteStringUnchecked("-Faktur");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElementUnchecked("div");
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("header-info-right");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            if (!logoLeft) {
                WriteLogo(runtime, node);
            }
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("ksef-no");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // A line is written only when TryGetChildValue succeeds; WriteDataLine would skip a
            // null value as well.
            if (TryGetChildValue(runtime, node, 23, 24, out value)) {
                WriteDataLine(runtime, "Numer KSeF: ", value);
            }
            if (TryGetChildValue(runtime, node, 23, 16, out value)) {
                WriteDataLine(runtime, "Data przyjęcia w KSeF: ", value);
            }
            output.WriteEndElementUnchecked("div");
            output.WriteEndElementUnchecked("div");
            // The header was opened with the checked call, so it is closed with the checked end.
            output.WriteEndElement();
            // The h1 and everything after it are written as siblings that follow the header
            // element.
            WriteStartLiteralElement(output, "h1", "mb5");
            output.WriteStringUnchecked("Faktura");
            output.WriteEndElement();
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            // Each matching child writes its own number block and kind line, so the pair repeats
            // if there is more than one.
            while (invoices.MoveNext()) {
                WriteStartLiteralElement(output, "div", "accent");
                WriteDataLine(runtime, "Numer faktury: ", ChildValue(runtime, invoices.Current, 21));
                output.WriteEndElement();
                value = ChildValue(runtime, invoices.Current, 22);
                // Known codes map to Polish names and any other code is shown as it is; an absent
                // code stays null through the default arm, so the line is dropped. Example:
                // "KOR_ZAL" prints "Faktura korygująca fakturę zaliczkową".
                WriteDataLine(runtime, "Rodzaj faktury: ", value switch {
                    "VAT" => "Faktura podstawowa",
                    "KOR" => "Faktura korygująca",
                    "ZAL" => "Faktura zaliczkowa",
                    "ROZ" => "Faktura rozliczeniowa",
                    "UPR" => "Faktura uproszczona",
                    "KOR_ZAL" => "Faktura korygująca fakturę zaliczkową",
                    "KOR_ROZ" => "Faktura korygująca fakturę rozliczeniową",
                    _ => value
                });
            }
            headers.Create(node, runtime.GetAtomizedName(17), runtime.GetAtomizedName(7));
            while (headers.MoveNext()) {
                value = ChildValue(runtime, headers.Current, 18);
                // The null check keeps the line out when the first value is absent, since the
                // concatenation would otherwise never be null; an absent second value leaves the
                // parentheses empty.
                WriteDataLine(runtime, "Kod formularza: ", value == null ? null : value + " (" + ChildValue(runtime, headers.Current, 19) + ")");
            }
        }
        
        /// <summary>
        /// Writes one party as Podmiot3 is written by WriteThirdPartiesSection: a two-column table
        /// with the identification data on the left and the addresses and contacts on the right.
        /// </summary>
        private static void WriteParty(XmlQueryRuntime runtime, XPathNavigator party, string heading) {
            ElementContentIterator identifications = default(ElementContentIterator);
            ElementContentIterator contacts = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            string value;
            WriteStartLiteralElement(output, "div", "line-basic");
            output.WriteStringUnchecked("\u00A0");
            output.WriteEndElement();
            // The table is opened with the checked literal start, so its rows and cells can use
            // unchecked calls inside it.
            WriteStartLiteralElement(output, "table", "break-word");
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("style");
            output.WriteStringUnchecked("width:50%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            WriteTextElement(output, "h2", "mb5", heading);
            WriteDataLine(runtime, "Prefiks podatnika: ", ChildValue(runtime, party, 61));
            WriteDataLine(runtime, "Numer EORI: ", ChildValue(runtime, party, 63));
            identifications.Create(party, runtime.GetAtomizedName(65), runtime.GetAtomizedName(7));
            // Each matching identification child writes its own set of lines, so several children
            // repeat NIP, name and the other entries.
            while (identifications.MoveNext()) {
                WriteDataLine(runtime, "NIP: ", ChildValue(runtime, identifications.Current, 53));
                // When either part exists, both are joined by a space and a missing part is
                // concatenated as empty text; only the second part "123" gives " 123".
                if (HasChild(runtime, identifications.Current, 66) || HasChild(runtime, identifications.Current, 67)) {
                    WriteDataLine(runtime, "Kod (prefiks) nabywcy VAT UE: ", ChildValue(runtime, identifications.Current, 66) + " " + ChildValue(runtime, identifications.Current, 67));
                }
                if (HasChild(runtime, identifications.Current, 68)) {
                    // The line is shown when name 68 exists; the value of name 56 is joined before
                    // it with a space.
                    WriteDataLine(runtime, "Identyfikator podatkowy inny: ", ChildValue(runtime, identifications.Current, 56) + " " + ChildValue(runtime, identifications.Current, 68));
                }
                // Only the exact text "1" counts; any other value writes nothing.
                if (ChildValue(runtime, identifications.Current, 69) == "1") {
                    WriteDataLine(runtime, "Podmiot nie posiada identyfikatora podatkowego: ", "Tak");
                }
                WriteDataLine(runtime, "Nazwa: ", ChildValue(runtime, identifications.Current, 54));
            }
            WriteDataLine(runtime, "Numer klienta: ", ChildValue(runtime, party, 76));
            WriteDataLine(runtime, "Unikalny klucz powiązania danych nabywcy: ", ChildValue(runtime, party, 77));
            value = ChildValue(runtime, party, 62);
            // Status codes 1 to 4 map to Polish descriptions, another code is shown raw, and an
            // absent code drops the line.
            WriteDataLine(runtime, "Status podatnika: ", value switch {
                "1" => "Stan likwidacji",
                "2" => "Postępowanie restrukturyzacyjne",
                "3" => "Stan upadłości",
                "4" => "Przedsiębiorstwo w spadku",
                _ => value
            });
            output.WriteEndElementUnchecked("td");
            // The right cell also carries the data-line class, unlike the left cell.
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("style");
            output.WriteStringUnchecked("width:50%");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-line");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Each call writes nothing, not even its heading, when the party has no matching
            // address child.
            WriteAddress(runtime, party, 55, "Adres");
            WriteAddress(runtime, party, 71, "Adres korespondencyjny");
            // The contact heading is written once, however many contact children follow; each
            // e-mail and phone child then gets its own line.
            if (HasChild(runtime, party, 72)) {
                WriteTextElement(output, "h3", "mb5", "Dane kontaktowe");
                contacts.Create(party, runtime.GetAtomizedName(72), runtime.GetAtomizedName(7));
                while (contacts.MoveNext()) {
                    items.Create(contacts.Current, runtime.GetAtomizedName(73), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        // An empty contact element gives "" rather than null, so it still prints a
                        // line with an empty value.
                        WriteDataLine(runtime, "Adres e-mail: ", items.Current.Value);
                    }
                    items.Create(contacts.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        WriteDataLine(runtime, "Numer telefonu: ", items.Current.Value);
                    }
                }
            }
            output.WriteEndElementUnchecked("td");
            output.WriteEndElementUnchecked("tr");
            // Closes the table opened with the checked literal start.
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes every address child of the given name: heading, country code (through
        /// ApplyTemplates), the two address lines joined by a space, and GLN.
        /// </summary>
        private static void WriteAddress(XmlQueryRuntime runtime, XPathNavigator party, int name, string heading) {
            ElementContentIterator addresses = default(ElementContentIterator);
            addresses.Create(party, runtime.GetAtomizedName(name), runtime.GetAtomizedName(7));
            // Each matching address child gets its own heading, so two addresses of the same kind
            // print two blocks.
            while (addresses.MoveNext()) {
                WriteTextElement(runtime.Output, "h3", "mt0 mb5", heading);
                WriteCodeLine(runtime, "Kod kraju: ", addresses.Current, 56);
                string line2 = ChildValue(runtime, addresses.Current, 58);
                // The space is added only when the second line exists. If the first line is absent
                // the concatenation still yields a string, never null, so the "Adres: " line is
                // always printed, possibly empty.
                WriteDataLine(runtime, "Adres: ", ChildValue(runtime, addresses.Current, 57) + (line2 == null ? "" : " " + line2));
                WriteDataLine(runtime, "GLN: ", ChildValue(runtime, addresses.Current, 59));
            }
        }
        
        /// <summary>
        /// Writes the seller (Podmiot1).
        /// </summary>
        private static void WriteSellerSection(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator parties = default(ElementContentIterator);
            parties.Create(node, runtime.GetAtomizedName(60), runtime.GetAtomizedName(7));
            // A party is written for each matching child; with none the section writes nothing.
            while (parties.MoveNext()) {
                WriteParty(runtime, parties.Current, "Sprzedawca");
            }
        }
        
        /// <summary>
        /// Writes the buyer (Podmiot2).
        /// </summary>
        private static void WriteBuyerSection(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator parties = default(ElementContentIterator);
            parties.Create(node, runtime.GetAtomizedName(64), runtime.GetAtomizedName(7));
            // Same pattern as the seller, with the "Nabywca" heading.
            while (parties.MoveNext()) {
                WriteParty(runtime, parties.Current, "Nabywca");
            }
        }
        
        /// <summary>
        /// Writes the seller and buyer data as they stood on the corrected invoice (Podmiot1K and
        /// Podmiot2K under Fa), present only on corrections that change them.
        /// </summary>
        private static void WriteCorrectedPartiesSection(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator parties = default(ElementContentIterator);
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                // Under each invoice child the corrected seller entries are written before the
                // corrected buyer entries, whatever their order in the source.
                parties.Create(invoices.Current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(7));
                while (parties.MoveNext()) {
                    WriteParty(runtime, parties.Current, "Dane sprzedawcy z faktury korygowanej");
                }
                parties.Create(invoices.Current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(7));
                while (parties.MoveNext()) {
                    WriteParty(runtime, parties.Current, "Dane nabywcy z faktury korygowanej");
                }
            }
        }
        
        /// <summary>
        /// Writes the invoice details: dates, place, period, currency, WZ numbers, flags, the data
        /// of the corrected invoice and the partial advance payments.
        /// </summary>
        private static void WriteInvoiceDetails(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            string value;
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            // A separate details section with its own heading is written for each matching invoice
            // child.
            while (invoices.MoveNext()) {
                XPathNavigator fa = invoices.Current;
                WriteSectionHeading(output, "Szczegóły");
                WriteDataLine(runtime, "Data wystawienia: ", ChildValue(runtime, fa, 26));
                WriteDataLine(runtime, "Miejsce wystawienia: ", ChildValue(runtime, fa, 27));
                WriteDataLine(runtime, "Data dokonania lub zakończenia dostawy towarów lub wykonania usługi: ", ChildValue(runtime, fa, 28));
                items.Create(fa, runtime.GetAtomizedName(29), runtime.GetAtomizedName(7));
                while (items.MoveNext()) {
                    // A missing start or end concatenates as empty text, giving for example "od
                    // 2024-01-01 do ".
                    WriteDataLine(runtime, "Okres, którego dotyczy faktura: ", "od " + ChildValue(runtime, items.Current, 30) + " do " + ChildValue(runtime, items.Current, 31));
                }
                // The currency code goes through the template dispatch like the country codes.
                WriteCodeLine(runtime, "Kod waluty: ", fa, 25);
                WriteDataLine(runtime, "Kurs waluty: ", ChildValue(runtime, fa, 33));
                // Reset because value still holds the earlier result; null here means no WZ number
                // was found.
                value = null;
                items.Create(fa, runtime.GetAtomizedName(32), runtime.GetAtomizedName(7));
                while (items.MoveNext()) {
                    // Numbers are joined in document order: "WZ1" and "WZ2" give "WZ1; WZ2". With
                    // none, value stays null and the line is dropped.
                    value = (value == null ? "" : value + "; ") + items.Current.Value;
                }
                WriteDataLine(runtime, "Numery dokumentów magazynowych WZ: ", value);
                // This flag is looked up through TryGetChildValue on the node passed in, not on
                // the invoice child, and only the exact text "true" prints it.
                if (TryGetChildValue(runtime, node, 23, 36, out value) && value == "true") {
                    WriteDataLine(runtime, "Faktura wystawiona w trybie offline: ", "Tak");
                }
                if (ChildValue(runtime, fa, 34) == "1") {
                    WriteDataLine(runtime, "Faktura, o której mowa w art. 109 ust. 3d ustawy: ", "Tak");
                }
                if (ChildValue(runtime, fa, 35) == "1") {
                    WriteDataLine(runtime, "Istniejące powiązania między nabywcą a dokonującym dostawy towarów lub usługodawcą: ", "Tak");
                }
                // The heading appears when any of the three elements exists; the later lines of
                // this block can still print without it.
                if (HasChild(runtime, fa, 37) || HasChild(runtime, fa, 38) || HasChild(runtime, fa, 39)) {
                    WriteTextElement(output, "h3", "mb5", "Dane faktury korygowanej");
                }
                WriteDataLine(runtime, "Przyczyna korekty: ", ChildValue(runtime, fa, 37));
                value = ChildValue(runtime, fa, 38);
                WriteDataLine(runtime, "Typ skutku korekty: ", value switch {
                    "1" => "Korekta skutkująca w dacie ujęcia faktury pierwotnej",
                    "2" => "Korekta skutkująca w dacie wystawienia faktury korygującej",
                    "3" => "Korekta skutkująca w dacie innej, w tym gdy dla różnych pozycji faktury korygującej daty te są różne",
                    _ => value
                });
                items.Create(fa, runtime.GetAtomizedName(39), runtime.GetAtomizedName(7));
                while (items.MoveNext()) {
                    WriteDataLine(runtime, "Data wystawienia faktury korygowanej: ", ChildValue(runtime, items.Current, 40));
                    WriteDataLine(runtime, "Numer faktury korygowanej: ", ChildValue(runtime, items.Current, 41));
                    // The KSeF number of the corrected invoice is shown only when the flag of name
                    // 51 is exactly "1".
                    if (ChildValue(runtime, items.Current, 51) == "1") {
                        WriteDataLine(runtime, "Numer KSeF faktury korygowanej: ", ChildValue(runtime, items.Current, 42));
                    }
                    if (ChildValue(runtime, items.Current, 52) == "1") {
                        WriteDataLine(runtime, "Faktura korygowana wystawiona poza KSeF: ", "Tak");
                    }
                }
                WriteDataLine(runtime, "Poprawny numer faktury korygowanej: ", ChildValue(runtime, fa, 44));
                // An absent amount stays null through FormatNumber, so the line is skipped.
                WriteDataLine(runtime, "Kwota zapłaty przed korektą: ", FormatNumber(runtime, ChildValue(runtime, fa, 45), AmountPicture(runtime)));
                WriteDataLine(runtime, "Kurs waluty przed korektą: ", ChildValue(runtime, fa, 46));
                // The partial-payments table, including its header row, is written only when at
                // least one payment child exists.
                if (HasChild(runtime, fa, 47)) {
                    WriteTextElement(output, "h3", "mb5", "Zaliczki częściowe");
                    WriteStartLiteralElement(output, "table", "break-word bordered additional");
                    output.WriteStartElementUnchecked("tr");
                    output.StartElementContentUnchecked();
                    WriteTextElement(output, "th", null, "Data otrzymania zapłaty");
                    WriteTextElement(output, "th", null, "Kwota zapłaty");
                    WriteTextElement(output, "th", null, "Kurs waluty");
                    output.WriteEndElementUnchecked("tr");
                    items.Create(fa, runtime.GetAtomizedName(47), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        // Each payment becomes one row; a missing value leaves its cell empty but
                        // in place.
                        WriteTextElement(output, "td", "srodek", ChildValue(runtime, items.Current, 48));
                        WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, items.Current, 49), AmountPicture(runtime)));
                        WriteTextElement(output, "td", "prawa", ChildValue(runtime, items.Current, 50));
                        output.WriteEndElementUnchecked("tr");
                    }
                    // Closes the table opened with the checked literal start.
                    output.WriteEndElement();
                }
            }
        }
    }
}
