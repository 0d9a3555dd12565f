/*
 * Renders the payment, additional description, advance invoice, order and annotation parts of an
 * invoice as HTML through the query runtime's Output. Each method walks the child elements of the
 * given node that match atomized index 20. It then descends into further named children with
 * ElementContentIterator, reads leaf text through ChildValue, and writes headings, label-value
 * lines and tables. The methods keep no state of their own beyond the runtime, so their call order
 * decides only the order of sections in the output. A flag child counts as set only when its text
 * is exactly "1".
 */
namespace Talberix.KSeF.Xsl {
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class Faktura {
        
        /// <summary>
        /// Writes the payment terms (Platnosc): paid or partly paid, due dates, form of payment,
        /// bank accounts and the cash discount.
        /// </summary>
        private static void WritePaymentSection(XmlQueryRuntime runtime, XPathNavigator node) {
            // The iterators are value types that Create starts over. items is re-created for each
            // child list of a payment, which works because none of those loops is nested inside
            // another.
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator payments = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            string value;
            // Create iterates the child elements of node that match the atomized local name and
            // namespace. Each invoice child found gets its own pass through the payment loop
            // below.
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                payments.Create(invoices.Current, runtime.GetAtomizedName(147), runtime.GetAtomizedName(7));
                while (payments.MoveNext()) {
                    XPathNavigator payment = payments.Current;
                    // Each payment element writes its own heading, so two payment elements under
                    // one invoice give two "Płatność" sections.
                    WriteSectionHeading(output, "Płatność");
                    // Only the exact text "1" marks the payment as paid. Text such as "true" or
                    // "0", or an absent child, writes no line.
                    if (ChildValue(runtime, payment, 148) == "1") {
                        WriteDataLine(runtime, "Informacja o płatności: ", "Zapłacono");
                    }
                    // Unlike the flag lines, this has no presence check, so the payment-date line
                    // reaches WriteDataLine whatever ChildValue returns.
                    WriteDataLine(runtime, "Data zapłaty: ", ChildValue(runtime, payment, 149));
                    if (ChildValue(runtime, payment, 150) == "1") {
                        WriteDataLine(runtime, "Informacja o płatności: ", "Zapłata częściowa");
                    }
                    // Each partial payment becomes one line: the amount formatted with
                    // AmountPicture, then ", data: " and the date text. Lines follow document
                    // order.
                    items.Create(payment, runtime.GetAtomizedName(151), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        WriteDataLine(runtime, "Zapłata częściowa: ", FormatNumber(runtime, ChildValue(runtime, items.Current, 152), AmountPicture(runtime)) + ", data: " + ChildValue(runtime, items.Current, 153));
                    }
                    items.Create(payment, runtime.GetAtomizedName(154), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        // The optional second part of a due date is read first so that the space
                        // is added only when that part exists. With children A and B the line
                        // reads "A B"; with B null it reads just "A", with no trailing space.
                        value = ChildValue(runtime, items.Current, 156);
                        WriteDataLine(runtime, "Termin płatności: ", ChildValue(runtime, items.Current, 155) + (value == null ? "" : " " + value));
                    }
                    // Codes "1" to "7" become the names of the payment forms. Any other text, or
                    // null, falls through the discard arm and is written unchanged.
                    value = ChildValue(runtime, payment, 157);
                    WriteDataLine(runtime, "Forma płatności: ", value switch {
                        "1" => "Gotówka",
                        "2" => "Karta",
                        "3" => "Bon",
                        "4" => "Czek",
                        "5" => "Kredyt",
                        "6" => "Przelew",
                        "7" => "Mobilna",
                        _ => value
                    });
                    // The free-text form of payment is shown only when its flag is "1". The ??
                    // keeps a missing description from reaching WriteDataLine as null.
                    if (ChildValue(runtime, payment, 158) == "1") {
                        WriteDataLine(runtime, "Inna forma płatności: ", ChildValue(runtime, payment, 159) ?? "");
                    }
                    // Own accounts and factor accounts both go through WriteBankAccount and differ
                    // only in the heading text passed to it.
                    items.Create(payment, runtime.GetAtomizedName(160), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        WriteBankAccount(runtime, items.Current, "Numer rachunku bankowego");
                    }
                    items.Create(payment, runtime.GetAtomizedName(166), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        WriteBankAccount(runtime, items.Current, "Numer rachunku bankowego faktora");
                    }
                    // Each cash-discount element gets its own h3 heading, followed by its terms
                    // and its amount. Both are written as read, with no number formatting.
                    items.Create(payment, runtime.GetAtomizedName(167), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        WriteTextElement(output, "h3", "mb5", "Skonto");
                        WriteDataLine(runtime, "Warunki skonta: ", ChildValue(runtime, items.Current, 168));
                        WriteDataLine(runtime, "Wysokość skonta: ", ChildValue(runtime, items.Current, 169));
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes one bank account (TRachunekBankowy) as a small table of label and value rows.
        /// </summary>
        private static void WriteBankAccount(XmlQueryRuntime runtime, XPathNavigator account, string heading) {
            XmlQueryOutput output = runtime.Output;
            // The account-type code is read before anything is written so that the switch below
            // can map it. The fields are then written in a fixed order: heading, full number,
            // SWIFT, type, bank name, description.
            string value = ChildValue(runtime, account, 163);
            WriteTextElement(output, "h3", "mb5", heading);
            WriteDataLine(runtime, "Pełny numer rachunku: ", ChildValue(runtime, account, 161));
            WriteDataLine(runtime, "Kod SWIFT: ", ChildValue(runtime, account, 162));
            // Codes "1" to "3" expand to full descriptions. Any other text, including null, is
            // written as read.
            WriteDataLine(runtime, "Rachunek własny banku: ", value switch {
                "1" => "Rachunek banku lub SKOK służący do rozliczeń z tytułu nabywanych wierzytelności pieniężnych",
                "2" => "Rachunek banku lub SKOK wykorzystywany do pobrania należności od nabywcy i przekazania jej dostawcy",
                "3" => "Rachunek banku lub SKOK prowadzony w ramach gospodarki własnej",
                _ => value
            });
            WriteDataLine(runtime, "Nazwa banku: ", ChildValue(runtime, account, 164));
            WriteDataLine(runtime, "Opis rachunku: ", ChildValue(runtime, account, 165));
        }
        
        /// <summary>
        /// Writes the additional description (DodatkowyOpis) as one table of line number, key and
        /// value.
        /// </summary>
        private static void WriteAdditionalDescription(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            // Each invoice child is handled on its own, so several invoice elements with
            // descriptions give several headed tables.
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                // Skipping invoices without any description element stops a table that holds only
                // its header row from being written.
                if (!HasChild(runtime, invoices.Current, 170)) {
                    continue;
                }
                WriteSectionHeading(output, "Dodatkowy opis");
                // The table started here stays open until the WriteEndElement after the row loop,
                // so the header row and all data rows are nested inside it.
                WriteStartLiteralElement(output, "table", "bordered break-word");
                // Each row is opened, switched to content with StartElementContentUnchecked, and
                // closed by name. The three header cells must stay in the same order as the three
                // data cells below: line number, kind, text.
                output.WriteStartElementUnchecked("tr");
                output.StartElementContentUnchecked();
                WriteTextElement(output, "th", null, "Numer wiersza");
                WriteTextElement(output, "th", null, "Rodzaj informacji");
                WriteTextElement(output, "th", null, "Treść informacji");
                output.WriteEndElementUnchecked("tr");
                // One row is written per description element, in document order, each reading its
                // own three children.
                items.Create(invoices.Current, runtime.GetAtomizedName(170), runtime.GetAtomizedName(7));
                while (items.MoveNext()) {
                    output.WriteStartElementUnchecked("tr");
                    output.StartElementContentUnchecked();
                    WriteTextElement(output, "td", "srodek", ChildValue(runtime, items.Current, 171));
                    WriteTextElement(output, "td", "lewa", ChildValue(runtime, items.Current, 172));
                    WriteTextElement(output, "td", "lewa", ChildValue(runtime, items.Current, 173));
                    output.WriteEndElementUnchecked("tr");
                }
                // Closes the element left open by WriteStartLiteralElement. It has to follow the
                // row loop so that every row ends up inside the table.
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes the advance invoices that a settlement invoice refers to (FakturaZaliczkowa).
        /// </summary>
        private static void WriteAdvanceInvoices(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                // The heading is written only for invoices that have at least one advance-invoice
                // element. It appears once per such invoice, not once per advance invoice.
                if (!HasChild(runtime, invoices.Current, 174)) {
                    continue;
                }
                WriteSectionHeading(runtime.Output, "Faktury zaliczkowe");
                items.Create(invoices.Current, runtime.GetAtomizedName(174), runtime.GetAtomizedName(7));
                while (items.MoveNext()) {
                    // The KSeF number line is written for every entry. The number issued outside
                    // KSeF is added only when the flag child is "1", and ?? turns a missing number
                    // into an empty value.
                    WriteDataLine(runtime, "Numer KSeF faktury zaliczkowej: ", ChildValue(runtime, items.Current, 177));
                    if (ChildValue(runtime, items.Current, 175) == "1") {
                        WriteDataLine(runtime, "Numer faktury zaliczkowej wystawionej poza KSeF: ", ChildValue(runtime, items.Current, 176) ?? "");
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the order or contract of an advance invoice (Zamowienie): its gross value and
        /// its lines.
        /// </summary>
        private static void WriteOrderSection(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator orders = default(ElementContentIterator);
            ElementContentIterator lines = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                // Each order element gets a heading, its gross value formatted with AmountPicture,
                // and its own table of lines.
                orders.Create(invoices.Current, runtime.GetAtomizedName(178), runtime.GetAtomizedName(7));
                while (orders.MoveNext()) {
                    WriteSectionHeading(output, "Zamówienie");
                    WriteDataLine(runtime, "Wartość zamówienia lub umowy z uwzględnieniem kwoty podatku: ", FormatNumber(runtime, ChildValue(runtime, orders.Current, 179), AmountPicture(runtime)));
                    // Eight header cells are written here, and each line below writes eight cells
                    // in the same order. Adding or moving a column means changing both places.
                    WriteStartLiteralElement(output, "table", "wiersze-faktury bordered break-word");
                    output.WriteStartElementUnchecked("tr");
                    output.StartElementContentUnchecked();
                    WriteTextElement(output, "th", null, "Lp.");
                    WriteTextElement(output, "th", null, "Nazwa towaru lub usługi");
                    WriteTextElement(output, "th", null, "Cena jedn. netto");
                    WriteTextElement(output, "th", null, "Ilość");
                    WriteTextElement(output, "th", null, "Miara");
                    WriteTextElement(output, "th", null, "Stawka podatku");
                    WriteTextElement(output, "th", null, "Wartość netto");
                    WriteTextElement(output, "th", null, "Kwota podatku");
                    output.WriteEndElementUnchecked("tr");
                    lines.Create(orders.Current, runtime.GetAtomizedName(180), runtime.GetAtomizedName(7));
                    while (lines.MoveNext()) {
                        XPathNavigator line = lines.Current;
                        // The before-correction flag is read once and used twice: for the row's
                        // class attribute and for the "Stan przed korektą" detail in the name
                        // cell.
                        bool before = ChildValue(runtime, line, 200) == "1";
                        output.WriteStartElementUnchecked("tr");
                        // The class attribute has to be written after the row starts and before
                        // StartElementContentUnchecked. XmlQueryOutput takes attributes only
                        // before element content begins.
                        if (before) {
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("korekta-bylo");
                            output.WriteEndAttributeUnchecked();
                        }
                        output.StartElementContentUnchecked();
                        WriteTextElement(output, "td", "srodek", ChildValue(runtime, line, 181));
                        // The name cell is built by hand rather than through WriteTextElement
                        // because it holds the name text followed by several WriteLineDetail
                        // entries.
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("lewa");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        // WriteStringUnchecked receives "" instead of null when the line has no
                        // name.
                        output.WriteStringUnchecked(ChildValue(runtime, line, 183) ?? "");
                        WriteLineDetail(runtime, "Indeks: ", ChildValue(runtime, line, 184));
                        WriteLineDetail(runtime, "GTIN: ", ChildValue(runtime, line, 185));
                        WriteLineDetail(runtime, "PKWiU: ", ChildValue(runtime, line, 186));
                        WriteLineDetail(runtime, "CN: ", ChildValue(runtime, line, 187));
                        WriteLineDetail(runtime, "PKOB: ", ChildValue(runtime, line, 188));
                        WriteLineDetail(runtime, "GTU: ", ChildValue(runtime, line, 197));
                        WriteLineDetail(runtime, "Procedura: ", ChildValue(runtime, line, 198));
                        WriteLineDetail(runtime, "UU_ID: ", ChildValue(runtime, line, 182));
                        WriteLineDetail(runtime, "Stawka podatku OSS: ", ChildValue(runtime, line, 195));
                        WriteLineDetail(runtime, "Kwota akcyzy: ", FormatNumber(runtime, ChildValue(runtime, line, 199), AmountPicture(runtime)));
                        // For these two flag details the label carries the whole text. The value
                        // only signals the flag: "" when it holds, null otherwise. For example, a
                        // child at index 196 equal to "1" passes "", and anything else passes
                        // null.
                        WriteLineDetail(runtime, "Towar lub usługa z załącznika nr 15 do ustawy", ChildValue(runtime, line, 196) == "1" ? "" : null);
                        WriteLineDetail(runtime, "Stan przed korektą", before ? "" : null);
                        output.WriteEndElementUnchecked("td");
                        // Price uses PricePicture, quantity uses QuantityPicture, and both money
                        // columns use AmountPicture. The tax rate goes through RateText
                        // unformatted.
                        WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 191), PricePicture(runtime)));
                        WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 190), QuantityPicture(runtime)));
                        WriteTextElement(output, "td", "srodek", ChildValue(runtime, line, 189));
                        WriteTextElement(output, "td", "srodek", RateText(ChildValue(runtime, line, 194)));
                        WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 192), AmountPicture(runtime)));
                        WriteTextElement(output, "td", "prawa", FormatNumber(runtime, ChildValue(runtime, line, 193), AmountPicture(runtime)));
                        output.WriteEndElementUnchecked("tr");
                    }
                    // Closes the table started by WriteStartLiteralElement once every line row has
                    // been closed.
                    output.WriteEndElement();
                }
            }
        }
        
        /// <summary>
        /// Writes the annotations (Adnotacje): the yes/no markers that are set, the exemption and
        /// its legal basis, new means of transport with their data, and the margin scheme. The
        /// "N" markers (no exemption, no new means of transport, no margin) write nothing.
        /// </summary>
        private static void WriteAnnotations(XmlQueryRuntime runtime, XPathNavigator node) {
            ElementContentIterator invoices = default(ElementContentIterator);
            ElementContentIterator notes = default(ElementContentIterator);
            ElementContentIterator items = default(ElementContentIterator);
            // vehicles is kept separate from items because the vehicle loop runs inside the items
            // loop. Re-creating items there would lose the outer position.
            ElementContentIterator vehicles = default(ElementContentIterator);
            invoices.Create(node, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                notes.Create(invoices.Current, runtime.GetAtomizedName(201), runtime.GetAtomizedName(7));
                while (notes.MoveNext()) {
                    XPathNavigator note = notes.Current;
                    // The heading is written for each annotation element even when none of its
                    // markers is set. An element carrying only "N" markers still shows a bare
                    // "Adnotacje" heading.
                    WriteSectionHeading(runtime.Output, "Adnotacje");
                    // The four markers are independent of each other. Each writes a "Tak" line
                    // only when its child text is exactly "1".
                    if (ChildValue(runtime, note, 202) == "1") {
                        WriteDataLine(runtime, "Metoda kasowa: ", "Tak");
                    }
                    if (ChildValue(runtime, note, 203) == "1") {
                        WriteDataLine(runtime, "Samofakturowanie: ", "Tak");
                    }
                    if (ChildValue(runtime, note, 204) == "1") {
                        WriteDataLine(runtime, "Odwrotne obciążenie: ", "Tak");
                    }
                    if (ChildValue(runtime, note, 205) == "1") {
                        WriteDataLine(runtime, "Mechanizm podzielonej płatności: ", "Tak");
                    }
                    items.Create(note, runtime.GetAtomizedName(206), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        // The exemption block needs the child at index 239 to not be "1" and the
                        // child at index 235 to be "1". With 239 equal to "1", nothing is written
                        // whatever 235 holds. With 239 absent and 235 equal to "1", all four lines
                        // appear.
                        if (ChildValue(runtime, items.Current, 239) != "1" && ChildValue(runtime, items.Current, 235) == "1") {
                            WriteDataLine(runtime, "Dostawa towarów lub świadczenie usług zwolnionych od podatku: ", "Tak");
                            // Inside the block, the three legal-basis lines are written without
                            // checks, even when only one of them is present.
                            WriteDataLine(runtime, "Przepis ustawy albo aktu wydanego na podstawie ustawy: ", ChildValue(runtime, items.Current, 236));
                            WriteDataLine(runtime, "Przepis dyrektywy: ", ChildValue(runtime, items.Current, 237));
                            WriteDataLine(runtime, "Inna podstawa prawna: ", ChildValue(runtime, items.Current, 238));
                        }
                    }
                    items.Create(note, runtime.GetAtomizedName(240), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        // Elements whose child at index 243 is "1" are skipped entirely, vehicles
                        // included. Otherwise the two flags and every vehicle are written
                        // independently, so vehicles appear even when neither flag is set.
                        if (ChildValue(runtime, items.Current, 243) == "1") {
                            continue;
                        }
                        if (ChildValue(runtime, items.Current, 241) == "1") {
                            WriteDataLine(runtime, "Wewnątrzwspólnotowa dostawa nowych środków transportu: ", "Tak");
                        }
                        if (ChildValue(runtime, items.Current, 242) == "1") {
                            WriteDataLine(runtime, "Obowiązek wystawienia dokumentu, o którym mowa w art. 42 ust. 5 ustawy: ", "Tak");
                        }
                        vehicles.Create(items.Current, runtime.GetAtomizedName(244), runtime.GetAtomizedName(7));
                        while (vehicles.MoveNext()) {
                            XPathNavigator vehicle = vehicles.Current;
                            // Each vehicle gets its own h3 heading and all fifteen fields in a
                            // fixed order, each passed to WriteDataLine as read.
                            WriteTextElement(runtime.Output, "h3", "mb5", "Nowy środek transportu");
                            WriteDataLine(runtime, "Data dopuszczenia do użytku: ", ChildValue(runtime, vehicle, 245));
                            WriteDataLine(runtime, "Numer wiersza faktury: ", ChildValue(runtime, vehicle, 246));
                            WriteDataLine(runtime, "Marka: ", ChildValue(runtime, vehicle, 247));
                            WriteDataLine(runtime, "Model: ", ChildValue(runtime, vehicle, 248));
                            WriteDataLine(runtime, "Kolor: ", ChildValue(runtime, vehicle, 249));
                            WriteDataLine(runtime, "Numer rejestracyjny: ", ChildValue(runtime, vehicle, 250));
                            WriteDataLine(runtime, "Rok produkcji: ", ChildValue(runtime, vehicle, 251));
                            WriteDataLine(runtime, "Przebieg pojazdu: ", ChildValue(runtime, vehicle, 252));
                            WriteDataLine(runtime, "Numer VIN: ", ChildValue(runtime, vehicle, 253));
                            WriteDataLine(runtime, "Numer nadwozia: ", ChildValue(runtime, vehicle, 254));
                            WriteDataLine(runtime, "Numer podwozia: ", ChildValue(runtime, vehicle, 255));
                            WriteDataLine(runtime, "Numer ramy: ", ChildValue(runtime, vehicle, 256));
                            WriteDataLine(runtime, "Typ: ", ChildValue(runtime, vehicle, 257));
                            WriteDataLine(runtime, "Liczba godzin roboczych (jednostka pływająca): ", ChildValue(runtime, vehicle, 258));
                            WriteDataLine(runtime, "Liczba godzin lotu (statek powietrzny): ", ChildValue(runtime, vehicle, 259));
                        }
                    }
                    // This marker is checked after the transport block, so its line appears below
                    // any vehicle data.
                    if (ChildValue(runtime, note, 260) == "1") {
                        WriteDataLine(runtime, "Procedura uproszczona (art. 135 ust. 1 pkt 4 lit. b i c ustawy): ", "Tak");
                    }
                    items.Create(note, runtime.GetAtomizedName(261), runtime.GetAtomizedName(7));
                    while (items.MoveNext()) {
                        // A margin element writes nothing when its child at index 267 is "1" or
                        // its child at index 262 is not "1".
                        if (ChildValue(runtime, items.Current, 267) == "1" || ChildValue(runtime, items.Current, 262) != "1") {
                            continue;
                        }
                        // The first set kind wins, checked in this order: travel agencies, used
                        // goods, works of art, collectibles. With 263 absent and both 264 and 265
                        // equal to "1", the line reads "towary używane". With none of the four
                        // set, it reads "Tak".
                        WriteDataLine(runtime, "Procedura marży: ",
                            ChildValue(runtime, items.Current, 263) == "1" ? "dla biur podróży" :
                            ChildValue(runtime, items.Current, 264) == "1" ? "towary używane" :
                            ChildValue(runtime, items.Current, 265) == "1" ? "dzieła sztuki" :
                            ChildValue(runtime, items.Current, 266) == "1" ? "przedmioty kolekcjonerskie i antyki" : "Tak");
                    }
                }
            }
        }
    }
}
