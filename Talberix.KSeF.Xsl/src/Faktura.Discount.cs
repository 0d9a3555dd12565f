/*
 * Renders an optional discount block into Faktura's XSLT output by writing div, h2 and span
 * elements straight to the runtime's XmlQueryOutput. WriteDiscountSection first checks the context
 * node for a child element that has its own child of a given name, and returns without writing
 * anything when there is none. Otherwise it writes a spacer div, a heading, a period line, an
 * amount line with currency, and a closing spacer. Each value comes from a two-level child search
 * that stops at the first hit. The amount is negated and formatted with the picture returned by
 * AmountPicture.
 */
#pragma warning disable 1591

namespace Talberix.KSeF.Xsl {
    
    
    public static partial class Faktura {
        
        /// <summary>
        /// Opens and closes every element it writes, so the output returns to the depth it had on
        /// entry. The context navigator is only read, and each lookup starts again from it instead
        /// of reusing an earlier iterator.
        /// </summary>
        private static void WriteDiscountSection(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            // The four lookups each use their own outer and inner iterator pair, and every pair is
            // prepared by Create just before its walk.
            System.Xml.Xsl.Runtime.ElementContentIterator testFaktura = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator testElement = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator periodFaktura = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator periodElement = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator amountFaktura = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator amountElement = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator currencyFaktura = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator currencyElement = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // Existence guard: each matching child of the context is probed for the inner name,
            // and the first hit ends the loop. If there is no matching child, or none of them
            // holds the inner element, found stays false.
            testFaktura.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            bool found = false;
            while (testFaktura.MoveNext()) {
                testElement.Create(testFaktura.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(7));
                if (testElement.MoveNext()) {
                    found = true;
                    break;
                }
            }
            // Returning here emits nothing, so a document without the inner element gets no
            // heading and no spacer lines.
            if (!found) {
                return;
            }
            // Opening spacer whose only content is a non-breaking space. Each top-level element
            // declares the same four prefixes itself, while the nested spans inside them are
            // written without declarations.
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://vendor.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("line-basic");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0");
            output.WriteEndElement();
            output.WriteStartElementLocalName("h2");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://vendor.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("mb10");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Rabat");
            output.WriteEndElement();
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://vendor.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-line");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Each data line pairs a header span holding a fixed label with a value span that is
            // filled from the document.
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-header");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Okres, którego dotyczy upust lub zniżka: ");
            output.WriteEndElementUnchecked("span");
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-value");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Uses the same outer and inner names as the guard, so once the guard has passed, this
            // loop finds the same first element. The value is that element's text content, which
            // can still be empty if the element holds no text.
            string period = "";
            periodFaktura.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (periodFaktura.MoveNext()) {
                periodElement.Create(periodFaktura.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(7));
                if (periodElement.MoveNext()) {
                    period = periodElement.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(period);
            output.WriteEndElementUnchecked("span");
            output.WriteEndElement();
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://vendor.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-line");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-header");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Wysokość rabatu: ");
            output.WriteEndElementUnchecked("span");
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("data-value");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Unlike the guard, this search uses a different inner name, so it can fail even when
            // the section renders and leave amount empty. An empty or non-numeric string converts
            // to NaN, and negating it keeps it NaN before formatting.
            string amount = "";
            amountFaktura.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (amountFaktura.MoveNext()) {
                amountElement.Create(amountFaktura.Current, runtime.GetAtomizedName(112), runtime.GetAtomizedName(7));
                if (amountElement.MoveNext()) {
                    amount = amountElement.Current.Value;
                    break;
                }
            }
            // The value is negated before formatting so the discount prints as a reduction, e.g.
            // 150.5 prints as a negative figure laid out by the picture from AmountPicture and the
            // "pl" decimal format. A leading minus in the source yields a positive figure. The
            // picture string comes from AmountPicture(runtime) on each call, so any change there
            // alters every amount shown here.
            output.WriteStringUnchecked(runtime.XsltFunctions.FormatNumberDynamic(-System.Xml.Xsl.Runtime.XsltConvert.ToDouble(amount), System.Xml.Xsl.Runtime.XsltConvert.ToString(AmountPicture(runtime)), new System.Xml.XmlQualifiedName("pl", ""), "pl"));
            // A single space separates the formatted number from the currency text inside the same
            // value span.
            output.WriteStringUnchecked(" ");
            // The currency search follows the same first-match pattern with its own inner name.
            // When it finds nothing, the value span ends with the number and the trailing space.
            string currency = "";
            currencyFaktura.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (currencyFaktura.MoveNext()) {
                currencyElement.Create(currencyFaktura.Current, runtime.GetAtomizedName(25), runtime.GetAtomizedName(7));
                if (currencyElement.MoveNext()) {
                    currency = currencyElement.Current.Value;
                    break;
                }
            }
            // The currency text is written as found, with no conversion, so any whitespace in the
            // source element passes straight into the output.
            output.WriteStringUnchecked(currency);
            output.WriteEndElementUnchecked("span");
            output.WriteEndElement();
            // Closing spacer that mirrors the opening one, so the block is framed the same way
            // above and below.
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://vendor.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("line-basic");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0");
            output.WriteEndElement();
        }
    }
}
#pragma warning restore 1591
