/*
 * Renders the settlement part of an invoice view as HTML through the XSLT query runtime's output
 * writer. A first pass looks for at least one settlement element (name index 138) under any child
 * element of the context node with name index 20, and the method writes nothing when there is
 * none. A second pass writes, for each such settlement, a heading, an optional charges table, an
 * optional deductions table followed by a payment summary table, and a closing line break. Every
 * amount goes through the same number formatting, using the picture from AmountPicture and the
 * decimal format named "pl".
 */
namespace Talberix.KSeF.Xsl {
    
    
    public static partial class Faktura {
        

        /// <summary>
        /// Takes the running query runtime, which supplies the output writer and the atomized
        /// names, and the context navigator whose child elements are searched. Each call searches
        /// the children of current afresh, so the same context can be rendered again with the same
        /// result.
        /// </summary>
        private static void WriteSettlementSection(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
            // Each navigation step gets its own iterator struct. Create resets an iterator over
            // the matching child elements of one node, so reusing one variable for each new parent
            // is fine, but an outer loop must not share a variable with a lookup nested inside it.
            System.Xml.Xsl.Runtime.ElementContentIterator invoiceCheck = default;
            System.Xml.Xsl.Runtime.ElementContentIterator settlementCheck = default;
            System.Xml.Xsl.Runtime.ElementContentIterator invoices = default;
            System.Xml.Xsl.Runtime.ElementContentIterator settlements = default;
            System.Xml.Xsl.Runtime.ElementContentIterator chargeCheck = default;
            System.Xml.Xsl.Runtime.ElementContentIterator charges = default;
            System.Xml.Xsl.Runtime.ElementContentIterator chargeReason = default;
            System.Xml.Xsl.Runtime.ElementContentIterator chargeAmount = default;
            System.Xml.Xsl.Runtime.ElementContentIterator chargeTotal = default;
            System.Xml.Xsl.Runtime.ElementContentIterator deductionCheck = default;
            System.Xml.Xsl.Runtime.ElementContentIterator deductions = default;
            System.Xml.Xsl.Runtime.ElementContentIterator deductionReason = default;
            System.Xml.Xsl.Runtime.ElementContentIterator deductionAmount = default;
            System.Xml.Xsl.Runtime.ElementContentIterator deductionTotal = default;
            System.Xml.Xsl.Runtime.ElementContentIterator amountDueCheck = default;
            System.Xml.Xsl.Runtime.ElementContentIterator amountToSettleCheck = default;
            System.Xml.Xsl.Runtime.ElementContentIterator amountDue = default;
            // All writes go to this one writer in document order. Attributes must be written
            // before StartElementContentUnchecked is called on their element, and elements must be
            // closed in the reverse order they were opened.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Both name indices are resolved by the runtime; the second index, 7, is passed as the
            // namespace of every lookup in this method, so each child match uses the same
            // namespace.
            invoiceCheck.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            bool hasSettlement = false;
            // Stops at the first settlement found. For example, with three invoice elements where
            // only the third has a settlement, the loop runs three times and then breaks with
            // hasSettlement set.
            while (invoiceCheck.MoveNext()) {
                settlementCheck.Create(invoiceCheck.Current, runtime.GetAtomizedName(138), runtime.GetAtomizedName(7));
                if (settlementCheck.MoveNext()) {
                    hasSettlement = true;
                    break;
                }
            }
            // Returning here writes nothing at all, not even the line break, for documents without
            // any settlement.
            if (!hasSettlement) {
                return;
            }
            // Fresh iterators are created for the rendering pass because invoiceCheck and
            // settlementCheck were left partway through their sequences by the early break above.
            invoices.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoices.MoveNext()) {
                settlements.Create(invoices.Current, runtime.GetAtomizedName(138), runtime.GetAtomizedName(7));
                // Every settlement under every matching parent gets its own full block, so two
                // settlements produce two "Rozliczenie" headings, each with its own tables.
                while (settlements.MoveNext()) {
                    // Elements opened with WriteStartElementLocalName start a new fragment and
                    // repeat the four prefix declarations on themselves. Nested elements opened
                    // with WriteStartElementUnchecked inherit them through normal XML scoping,
                    // which is why they declare nothing.
                    output.WriteStartElementLocalName("h2");
                    output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                    output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                    output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                    output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                    // Attribute writes must come after the namespace declarations and before
                    // StartElementContentUnchecked, after which only content is allowed.
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("mt10 mb0");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Rozliczenie");
                    output.WriteEndElement();
                    // Presence test only: the charges table, including its header and sum row, is
                    // written when the settlement has at least one child with name index 139. A
                    // separate iterator, charges, is used for the rows, so this check does not
                    // consume the first row.
                    chargeCheck.Create(settlements.Current, runtime.GetAtomizedName(139), runtime.GetAtomizedName(7));
                    if (chargeCheck.MoveNext()) {
                        output.WriteStartElementLocalName("h3");
                        output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                        output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                        output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                        output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("mt0");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Obciążenia");
                        output.WriteEndElement();
                        // The header row fixes the reason column at 70% width, and the amount
                        // column takes the remainder.
                        output.WriteStartElementLocalName("table");
                        output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                        output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                        output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                        output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("break-word bordered additional");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("70%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Powód obciążenia");
                        output.WriteEndElementUnchecked("th");
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kwota obciążenia");
                        output.WriteEndElementUnchecked("th");
                        output.WriteEndElementUnchecked("tr");
                        // One table row per matching charge element, in document order. Reason and
                        // amount are looked up under that charge, not under the settlement.
                        charges.Create(settlements.Current, runtime.GetAtomizedName(139), runtime.GetAtomizedName(7));
                        while (charges.MoveNext()) {
                            output.WriteStartElementUnchecked("tr");
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("lewa");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            // Reason and amount are written as plain text into the cell that was
                            // opened just before.
                            chargeReason.Create(charges.Current, runtime.GetAtomizedName(140), runtime.GetAtomizedName(7));
                            // A missing reason element gives an empty cell instead of an error,
                            // because the conditional falls back to an empty string when MoveNext
                            // finds nothing.
                            output.WriteStringUnchecked(((chargeReason.MoveNext() != true) ? "" : chargeReason.Current.Value));
                            output.WriteEndElementUnchecked("td");
                            output.WriteStartElementUnchecked("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("prawa");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            // Only the first amount element of the charge is read. Its text is
                            // converted with XPath number rules, so a value such as "1250.50"
                            // becomes 1250.5 before formatting, while an empty or non-numeric text
                            // becomes NaN.
                            chargeAmount.Create(charges.Current, runtime.GetAtomizedName(141), runtime.GetAtomizedName(7));
                            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((chargeAmount.MoveNext() != true) ? "" : chargeAmount.Current.Value)), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
                            output.WriteEndElementUnchecked("td");
                            output.WriteEndElementUnchecked("tr");
                        }
                        // The sum row leaves its first cell empty so that the bold label and the
                        // total line up under the amount column.
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("prawa noborder");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Suma obciążeń: ");
                        output.WriteEndElementUnchecked("b");
                        // Like the deductions total, read from its own element (SumaObciazen, name
                        // 146) rather than summed from the rows.
                        chargeTotal.Create(settlements.Current, runtime.GetAtomizedName(146), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((chargeTotal.MoveNext() != true) ? "" : chargeTotal.Current.Value)), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        // This closes the charges table opened by WriteStartElementLocalName; the
                        // rows inside it were closed by name.
                        output.WriteEndElement();
                    }
                    // The deductions block is independent of the charges block, so a settlement
                    // may show either, both or neither. Only the heading and the final line break
                    // are written in every case.
                    deductionCheck.Create(settlements.Current, runtime.GetAtomizedName(142), runtime.GetAtomizedName(7));
                    if (deductionCheck.MoveNext()) {
                        output.WriteStartElementLocalName("h3");
                        output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                        output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                        output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                        output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("mb5 mt0");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Odliczenia");
                        output.WriteEndElement();
                        output.WriteStartElementLocalName("table");
                        output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                        output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                        output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                        output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("break-word bordered additional");
                        output.WriteEndAttributeUnchecked();
                        // Unlike the charges table, this one also carries an inline width of half
                        // the container, added after the class attribute and before the content
                        // starts.
                        output.WriteStartAttributeUnchecked("style");
                        output.WriteStringUnchecked("width: 50%;");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("70%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Powód odliczenia");
                        output.WriteEndElementUnchecked("th");
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kwota odliczenia");
                        output.WriteEndElementUnchecked("th");
                        output.WriteEndElementUnchecked("tr");
                        // Rows mirror the charge rows: the reason (index 140) and the amount
                        // (index 141) are read under each deduction element, using the same child
                        // names as for charges.
                        deductions.Create(settlements.Current, runtime.GetAtomizedName(142), runtime.GetAtomizedName(7));
                        while (deductions.MoveNext()) {
                            output.WriteStartElementUnchecked("tr");
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("lewa");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            // Empty text again stands in for a missing reason, so the row is
                            // always written with two cells.
                            deductionReason.Create(deductions.Current, runtime.GetAtomizedName(140), runtime.GetAtomizedName(7));
                            output.WriteStringUnchecked(((deductionReason.MoveNext() != true) ? "" : deductionReason.Current.Value));
                            output.WriteEndElementUnchecked("td");
                            output.WriteStartElementUnchecked("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("prawa");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            deductionAmount.Create(deductions.Current, runtime.GetAtomizedName(141), runtime.GetAtomizedName(7));
                            // Same formatting path as the charge amounts: the same picture from
                            // AmountPicture and the same "pl" decimal format, with NaN for a missing
                            // value.
                            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((deductionAmount.MoveNext() != true) ? "" : deductionAmount.Current.Value)), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
                            output.WriteEndElementUnchecked("td");
                            output.WriteEndElementUnchecked("tr");
                        }
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("prawa noborder");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Suma odliczeń: ");
                        output.WriteEndElementUnchecked("b");
                        // The deductions total is taken from its own element (index 143) under the
                        // settlement, not added up from the rows above, so a missing total element
                        // shows as the formatted NaN rather than as the sum.
                        deductionTotal.Create(settlements.Current, runtime.GetAtomizedName(143), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((deductionTotal.MoveNext() != true) ? "" : deductionTotal.Current.Value)), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        output.WriteEndElement();
                        // The payment summary table is opened only inside the deductions branch,
                        // so it appears only for settlements that have at least one deduction.
                        output.WriteStartElementLocalName("table");
                        output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                        output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                        output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                        output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("break-word");
                        output.WriteEndAttributeUnchecked();
                        // The row is opened before its content is decided, so
                        // StartElementContentUnchecked is called inside each branch, after which
                        // the cell is written.
                        output.WriteStartElementLocalName("tr");
                        // Priority order: an element with index 144 wins and gives the "Do
                        // zapłaty" label, and only when it is absent is index 145 tried for "Do
                        // rozliczenia/zwrotu". With both present, only the first label is shown.
                        amountDueCheck.Create(settlements.Current, runtime.GetAtomizedName(144), runtime.GetAtomizedName(7));
                        if (amountDueCheck.MoveNext()) {
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("td");
                            output.WriteStartAttributeUnchecked("colspan");
                            output.WriteStringUnchecked("2");
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("payment-summary");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("b");
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Do zapłaty: ");
                            output.WriteEndElementUnchecked("b");
                            // A second iterator re-reads the same element that the check found.
                            // Its MoveNext cannot fail here, so the empty-string fallback is never
                            // taken in this branch.
                            amountDue.Create(settlements.Current, runtime.GetAtomizedName(144), runtime.GetAtomizedName(7));
                            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(((amountDue.MoveNext() != true) ? "" : amountDue.Current.Value)), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
                            output.WriteEndElementUnchecked("td");
                        } else {
                            amountToSettleCheck.Create(settlements.Current, runtime.GetAtomizedName(145), runtime.GetAtomizedName(7));
                            if (amountToSettleCheck.MoveNext()) {
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("td");
                                output.WriteStartAttributeUnchecked("colspan");
                                output.WriteStringUnchecked("2");
                                output.WriteEndAttributeUnchecked();
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("payment-summary");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("b");
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Do rozliczenia/zwrotu: ");
                                output.WriteEndElementUnchecked("b");
                                // Here the value is read straight from the check iterator, which
                                // already sits on the found element, instead of creating a second
                                // iterator as the branch above does.
                                output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(amountToSettleCheck.Current.Value), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
                                output.WriteEndElementUnchecked("td");
                            }
                        }
                        // The first call closes the summary row and the second closes the summary
                        // table, matching the two WriteStartElementLocalName calls above in
                        // reverse order.
                        output.WriteEndElement();
                        output.WriteEndElement();
                    }
                    // An empty break element after each settlement block, written whether or not
                    // either table appeared, separates it from the next settlement or from the
                    // content that follows.
                    output.WriteStartElementLocalName("br");
                    output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                    output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoices.example/ksef");
                    output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                    output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                    output.WriteEndElement();
                }
            }
        }
    }
}
