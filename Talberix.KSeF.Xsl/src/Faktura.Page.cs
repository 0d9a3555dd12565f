/*
 * Builds one HTML page for an invoice node by writing to the runtime's output writer. It writes an
 * html root with namespace declarations and then a head. The head holds an optional base element,
 * a utf-8 charset meta, a title and styles. A body follows, with one div that holds every invoice
 * section. Each section helper gets the same runtime and node and appends to the same output, so
 * the order of calls is the order of sections on the page.
 */
namespace Talberix.KSeF.Xsl {
    using System.CodeDom.Compiler;
    using System.Xml.Schema;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class Faktura {
        
        private static void WriteInvoicePage(XmlQueryRuntime runtime, XPathNavigator node) {
            // The first iterator pair tests whether a matching grandchild exists. The second pair
            // walks the same path again to read that grandchild's value.
            ElementContentIterator _iter_0 = default(ElementContentIterator);
            ElementContentIterator _iter_1 = default(ElementContentIterator);
            ElementContentIterator _iter_2 = default(ElementContentIterator);
            ElementContentIterator _iter_3 = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("html");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartElementLocalName("head");
            bool hasBase = false;
            // Children of node that match the names at runtime indices 0 and 1 are scanned, and
            // inside each one its children matching indices 9 and 1. The first hit stops the
            // search. With no hit, no base element is written.
            _iter_0.Create(node, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (_iter_0.MoveNext()) {
                _iter_1.Create(_iter_0.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
                if (_iter_1.MoveNext()) {
                    hasBase = true;
                    break;
                }
            }
            if (hasBase) {
                // Closes the open head start tag before the base child is started.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("base");
                output.WriteStartAttributeUnchecked("href");
                // The second walk finds the same first match as the existence test and takes its
                // string value, so href ends up empty only if that element's text is empty.
                string href = "";
                _iter_2.Create(node, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (_iter_2.MoveNext()) {
                    _iter_3.Create(_iter_2.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
                    if (_iter_3.MoveNext()) {
                        href = _iter_3.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(href);
                output.WriteEndAttributeUnchecked();
                // Closes the base start tag after its href attribute, so base is written with no
                // content.
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("base");
            }
            output.WriteStartElementLocalName("meta");
            output.WriteStartAttributeUnchecked("charset");
            output.WriteStringUnchecked("utf-8");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElementLocalName("title");
            // Title text comes from WriteTitle and does not depend on the invoice node.
            WriteTitle(runtime);
            output.WriteEndElement();
            // WriteHeadStyles writes the rest of the head, so it must run before head is closed.
            WriteHeadStyles(runtime, node);
            output.WriteEndElement();
            output.WriteStartElementUnchecked("body");
            // The div with class faktura wraps every section written below. It is closed at the
            // end of the method, before body and then html.
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("faktura");
            output.WriteEndAttributeUnchecked();
            WritePageHeader(runtime, node);
            WriteSellerSection(runtime, node);
            WriteBuyerSection(runtime, node);
            WriteCorrectedPartiesSection(runtime, node);
            WriteThirdPartiesSection(runtime, node);
            WriteAuthorisedEntitySection(runtime, node);
            WriteInvoiceDetails(runtime, node);
            WriteInvoiceLines(runtime, node);
            WriteTotalAmountDue(runtime, node);
            WriteDiscountSection(runtime, node);
            WriteTaxRateSummary(runtime, node);
            WriteSettlementSection(runtime, node);
            WritePaymentSection(runtime, node);
            WriteTransactionTerms(runtime, node);
            WriteAdditionalDescription(runtime, node);
            WriteOrderSection(runtime, node);
            WriteAdvanceInvoices(runtime, node);
            WriteAnnotations(runtime, node);
            WriteOtherInformationAndRegistries(runtime, node);
            WriteQrCodeSection(runtime, node);
            WritePrintFooter(runtime, node);
            // This closes the faktura div. The two ends that follow close body and html, which
            // balances the three elements still open.
            output.WriteEndElement();
            output.WriteEndElementUnchecked("body");
            output.WriteEndElement();
        }
    }
}
