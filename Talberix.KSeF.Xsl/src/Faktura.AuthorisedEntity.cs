/*
 * Writes one HTML table for each matching child element of the input node, describing an
 * authorised party under a fixed sequence of rows. The rows are a heading, an optional EORI line,
 * a tax-number line, a name line, zero or more address blocks, optional correspondence-address
 * blocks, optional contact rows and a role line. Data moves from the input navigator through
 * ElementContentIterator child lookups into XmlQueryOutput calls. Some values go through
 * ApplyTemplates with the same runtime, so its output lands inside whatever span is open at that
 * moment. Elements whose content always exists use the Unchecked writer calls; cells and spans
 * whose content depends on the data are opened by local name and closed with the name-less
 * WriteEndElement.
 */
namespace Talberix.KSeF.Xsl {
    using System;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;

    public static partial class Faktura {

        /// <summary>
        /// Walks the children of input and writes the result straight to runtime.Output; it returns
        /// nothing and keeps no state beyond its locals. Each authorisation child yields one
        /// complete table, so three matching children produce three consecutive tables.
        /// </summary>
        private static void WriteAuthorisedEntitySection(XmlQueryRuntime runtime, XPathNavigator input) {
            // Every write in this method and in the ApplyTemplates calls targets this one shared
            // writer, so the order of calls is the order of the resulting markup.
            XmlQueryOutput output = runtime.Output;
            // These iterators are value types left at their default and only become usable after
            // Create. Calling Create again on the same variable restarts it from the first
            // matching child, which the code relies on to scan the same children more than once.
            ElementContentIterator _iter_i0_systemAuthorisations = default(ElementContentIterator);
            ElementContentIterator _iter_i0_systemAuthorisation = default(ElementContentIterator);
            ElementContentIterator _iter_i0_EORICheck = default(ElementContentIterator);
            ElementContentIterator _iter_i0_EORI = default(ElementContentIterator);
            ElementContentIterator _iter_i0_NIPDetails = default(ElementContentIterator);
            ElementContentIterator _iter_i0_NIP = default(ElementContentIterator);
            ElementContentIterator _iter_i0_NazwaDetails = default(ElementContentIterator);
            ElementContentIterator _iter_i0_Nazwa = default(ElementContentIterator);
            ElementContentIterator _iter_i0_adres = default(ElementContentIterator);
            ElementContentIterator _iter_i0_KodKraju = default(ElementContentIterator);
            ElementContentIterator _iter_n_v7Adres = default(ElementContentIterator);
            ElementContentIterator _iter_n_wiersz2AdresuCD = default(ElementContentIterator);
            ElementContentIterator _iter_n_wiersza1AdresuCD = default(ElementContentIterator);
            ElementContentIterator _iter_i0_GLN = default(ElementContentIterator);
            ElementContentIterator _iter_i0_GLNValue = default(ElementContentIterator);
            ElementContentIterator _iter_i0_zwCorrespondenceDetails = default(ElementContentIterator);
            ElementContentIterator _iter_i0_zwAdres = default(ElementContentIterator);
            ElementContentIterator _iter_n_v8Adr = default(ElementContentIterator);
            ElementContentIterator _iter_n_wiersz2AdresuCDCD = default(ElementContentIterator);
            ElementContentIterator _iter_n_wiersza1AdresuCDCD = default(ElementContentIterator);
            ElementContentIterator _iter_i0_zwGLN = default(ElementContentIterator);
            ElementContentIterator _iter_i0_zwGLNValue = default(ElementContentIterator);
            ElementContentIterator _iter_i0_contactDetails = default(ElementContentIterator);
            ElementContentIterator _iter_i0_emailContacts = default(ElementContentIterator);
            ElementContentIterator _iter_i0_emailAddress = default(ElementContentIterator);
            ElementContentIterator _iter_i0_telephoneContacts = default(ElementContentIterator);
            ElementContentIterator _iter_i0_telephoneNumber = default(ElementContentIterator);
            ElementContentIterator _iter_i0_authorisationScope = default(ElementContentIterator);
            ElementContentIterator _iter_i0_authorisationScopeValue = default(ElementContentIterator);
            
            
            // This first iterator is used only as an existence test: if input has no matching
            // child, nothing at all is written, not even an empty table.
            _iter_i0_systemAuthorisations.Create(input, runtime.GetAtomizedName(84), runtime.GetAtomizedName(7));
            if (_iter_i0_systemAuthorisations.MoveNext()) {
                // A second iterator over the same children is needed because the first has already
                // consumed its first match; this one starts again from the beginning so that match
                // is not skipped.
                _iter_i0_systemAuthorisation.Create(input, runtime.GetAtomizedName(84), runtime.GetAtomizedName(7));
                while (true) {
                    // The loop ends as soon as MoveNext finds no further matching child; each pass
                    // writes one whole table for the current child.
                    if (_iter_i0_systemAuthorisation.MoveNext()) {
                    }
                    else {
                        break;
                    }
					
					// <table xmlns="http://crd.gov.pl/wzor/2023/06/29/12648/" xmlns:talberix="https://talberix.net/ksef" xmlns:fo="http://www.w3.org/1999/XSL/Format" xmlns:xs="http://www.w3.org/2001/XMLSchema" class="break-word ">...</table>
					output.WriteStartElementLocalName("table");
					// Four prefixed namespace declarations are attached to the table element
					// itself; the table and all its descendants are still written by local name
					// only.
					output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
					output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
					output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
					output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
					// The class value keeps its trailing space exactly as written, since it is
					// emitted verbatim.
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("break-word ");
					output.WriteEndAttributeUnchecked();
					// After this call no more attributes may be added to the table; everything
					// that follows becomes its content.
					output.StartElementContentUnchecked();
					
					// <tr...>...</tr>
					output.WriteStartElementUnchecked("tr");
					// The heading row has the same two-cell shape as every other row in the table:
					// an empty left cell and a right data cell.
					output.StartElementContentUnchecked();
					
					// <td style="width:50%">...</td>
					output.WriteStartElementUnchecked("td");
					// The left half-width cell is written with only a style attribute and no
					// content, so every row in this table leaves its first half blank.
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("td");

					// <td style="width:50%" class="data-line">...</td>
					output.WriteStartElementUnchecked("td");
					// The right cell carries both style and class attributes; the heading goes
					// inside it.
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-line");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					
					// <h2...>...</h2>
					output.WriteStartElementUnchecked("h2");
					output.StartElementContentUnchecked();
					
					// Podmiot upoważniony
					output.WriteStringUnchecked("Podmiot upoważniony");
					
					// The elements are closed innermost first (h2, then td, then tr); reordering
					// these calls would produce mismatched markup.
					output.WriteEndElementUnchecked("h2");
					output.WriteEndElementUnchecked("td");
					output.WriteEndElementUnchecked("tr");
					
					// This row always appears, but its data cell is empty when the current child
					// has no EORI element.
					output.WriteStartElementUnchecked("tr");
					output.StartElementContentUnchecked();
					
					// <td style="width:50%">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("td");

					// <td style="width:50%" class="data-line">...</td>
					output.WriteStartElementLocalName("td");
					// This cell is opened by local name and its content is not started yet,
					// because that only happens inside the branch below; if the branch is skipped
					// the cell is closed with attributes only.
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-line");
					output.WriteEndAttributeUnchecked();
					
					// Checks for at least one EORI child under the current authorisation before
					// writing the label and value.
					_iter_i0_EORICheck.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(7));
					if (_iter_i0_EORICheck.MoveNext()) {
						// Content starts only after a value is known to exist, so an authorisation
						// without it produces an attribute-only data cell instead of an empty
						// label pair.
						output.StartElementContentUnchecked();

						// <span class="data-header">...</span>
						output.WriteStartElementUnchecked("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-header");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						
						// Numer EORI: 
						output.WriteStringUnchecked("Numer EORI: ");
						
						output.WriteEndElementUnchecked("span");
						
						// <span class="data-value">...</span>
						output.WriteStartElementUnchecked("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-value");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						
						// A fresh iterator reads the value from the first match, because the
						// existence check above already advanced its own iterator.
						_iter_i0_EORI.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(7));
						
						// Only the first matching child's text is written; if two EORI children
						// held "A" and "B", the output is "A". The empty-string fallback is used
						// when MoveNext fails.
						output.WriteStringUnchecked(_iter_i0_EORI.MoveNext() ? _iter_i0_EORI.Current.Value : "");
						output.WriteEndElementUnchecked("span");
					}
					// The name-less end closes the cell opened by local name whether or not its
					// content was started, which keeps both outcomes of the branch balanced.
					output.WriteEndElement();
					output.WriteEndElementUnchecked("tr");
					// The tax-number row is always written, even when no value is found, in which
					// case the value span is empty.
					output.WriteStartElementUnchecked("tr");
					output.StartElementContentUnchecked();
					
					// <td style="width:50%">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("td");

					// <td style="width:50%" class="data-line">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-line");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();

					// <span class="data-header">...</span>
					output.WriteStartElementUnchecked("span");
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-header");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					
					// NIP: 
					output.WriteStringUnchecked("NIP: ");
					
					output.WriteEndElementUnchecked("span");

					// <span class="data-value">...</span>
					output.WriteStartElementUnchecked("span");
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-value");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					
					// Starts empty, so an authorisation with no matching value still writes an
					// empty value span.
					string nip = "";
					// Scans every detail child in document order and looks for the number inside
					// each one in turn.
					_iter_i0_NIPDetails.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(7));
					while (_iter_i0_NIPDetails.MoveNext()) {
						_iter_i0_NIP.Create(_iter_i0_NIPDetails.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(7));
						if (_iter_i0_NIP.MoveNext()) {
							// The first detail child that has a number wins and the scan stops;
							// for details [no number, "111", "222"] the result is "111".
							nip = _iter_i0_NIP.Current.Value;
							break;
						}
					}
					// The collected value is written in a single call after the search, so nothing
					// is written during the scan itself.
					output.WriteStringUnchecked(nip);
					output.WriteEndElementUnchecked("span");
					output.WriteEndElementUnchecked("td");
					output.WriteEndElementUnchecked("tr");
					output.WriteStartElementUnchecked("tr");
					output.StartElementContentUnchecked();
					
					// <td style="width:50%">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("td");

					// <td style="width:50%" class="data-line">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-line");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();

					// <span class="data-header">...</span>
					output.WriteStartElementUnchecked("span");
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-header");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					
					// Imię i nazwisko lub nazwa: 
					output.WriteStringUnchecked("Imię i nazwisko lub nazwa: ");
					
					output.WriteEndElementUnchecked("span");
					
					// <span class="data-value">...</span>
					output.WriteStartElementUnchecked("span");
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-value");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					
					// Same search pattern as the tax number above: the same detail children are
					// scanned, but a different grandchild element is read; the first found value
					// wins and empty is the default.
					string nazwa = "";
					_iter_i0_NazwaDetails.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(7));
					while (_iter_i0_NazwaDetails.MoveNext()) {
						_iter_i0_Nazwa.Create(_iter_i0_NazwaDetails.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(7));
						if (_iter_i0_Nazwa.MoveNext()) {
							nazwa = _iter_i0_Nazwa.Current.Value;
							break;
						}
					}
					// Written even when empty, so the name row always appears with its label.
					output.WriteStringUnchecked(nazwa);
					
					output.WriteEndElementUnchecked("span");
					output.WriteEndElementUnchecked("td");
					output.WriteEndElementUnchecked("tr");
					
					// One address block of four rows is written per matching child; with no
					// matching child the whole block is absent, and with two the block appears
					// twice in sequence.
					_iter_i0_adres.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(7));
					while (true) {
						if (_iter_i0_adres.MoveNext()) {
						}
						else {
							break;
						}
						// Each address block starts with its own heading row.
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						
						// <h3...>...</h3>
						output.WriteStartElementUnchecked("h3");
						// The address heading is an h3, one level below the table's main h2
						// heading.
						output.StartElementContentUnchecked();
						
						// Adres podmiotu upoważnionego
						output.WriteStringUnchecked("Adres podmiotu upoważnionego");
						
						output.WriteEndElementUnchecked("h3");
						output.WriteEndElementUnchecked("td");
						output.WriteEndElementUnchecked("tr");
						// Country-code row: the label is fixed text and the value comes from
						// ApplyTemplates.
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();

						// <span class="data-header">...</span>
						output.WriteStartElementUnchecked("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-header");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						
						// Kod kraju: 
						output.WriteStringUnchecked("Kod kraju: ");
						
						output.WriteEndElementUnchecked("span");
						
						// <span class="data-value">...</span>
						output.WriteStartElementLocalName("span");
						// The span's class is set before any ApplyTemplates call, because
						// attributes must precede content.
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-value");
						output.WriteEndAttributeUnchecked();
						
						// ApplyTemplates is called once per country-code child, so repeated codes
						// are all written into the one span. The span's content is left to
						// ApplyTemplates, because the span is opened without starting content here.
						_iter_i0_KodKraju.Create(_iter_i0_adres.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
						while (true) {
							if (_iter_i0_KodKraju.MoveNext()) {
							}
							else {
								break;
							}
							ApplyTemplates(runtime, _iter_i0_KodKraju.Current);
						}
						// This closes the value span, whose content was started inside ApplyTemplates or
						// was never started at all.
						output.WriteEndElement();
						// At this point the value span is already closed, so this closes the data
						// cell that contains it.
						output.WriteEndElementUnchecked("td");
						output.WriteEndElementUnchecked("tr");
						// Address row: the first-line children are written first, followed by the
						// second-line children if any exist.
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();

						// <span class="data-header">...</span>
						output.WriteStartElementUnchecked("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-header");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						
						// Adres: 
						output.WriteStringUnchecked("Adres: ");
						
						output.WriteEndElementUnchecked("span");
						
						// <span class="data-value">...</span>
						output.WriteStartElementLocalName("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-value");
						output.WriteEndAttributeUnchecked();
						
						// ApplyTemplates runs for every first-line child, not only the first, so
						// repeated first-line elements are all written into the same span.
						_iter_n_v7Adres.Create(_iter_i0_adres.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(7));
						while (true) {
							if (_iter_n_v7Adres.MoveNext()) {
							}
							else {
								break;
							}
							ApplyTemplates(runtime, _iter_n_v7Adres.Current);
						}
						// Used only to decide whether a second line exists; the separator and the
						// second-line output depend on it.
						_iter_n_wiersz2AdresuCD.Create(_iter_i0_adres.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
						if (_iter_n_wiersz2AdresuCD.MoveNext()) {
							
							// The checked WriteString is used because the span may still be in its
							// attribute state when no first-line child wrote anything. With first
							// line "X" and second line "Y" the span reads "X Y".
							output.WriteString(" ");
							// A new iterator restarts from the first second-line child, since the
							// presence check above already consumed it.
							_iter_n_wiersza1AdresuCD.Create(_iter_i0_adres.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
							while (true) {
								if (_iter_n_wiersza1AdresuCD.MoveNext()) {
								}
								else {
									break;
								}
								ApplyTemplates(runtime, _iter_n_wiersza1AdresuCD.Current);
							}
						}
						// This closes the value span whose content was written by ApplyTemplates. A
						// generic end is used because the span was opened by local name.
						output.WriteEndElement();
						// Closes the data cell after the value span; the row is closed next.
						output.WriteEndElementUnchecked("td");
						output.WriteEndElementUnchecked("tr");
						// GLN row: it is always written for each address, but its data cell stays
						// empty when no GLN child exists.
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementLocalName("td");
						// Like the EORI cell, this cell's content is not started here because it
						// depends on the check below.
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						
						// GLN existence is tested on the current address child, not on the
						// authorisation itself.
						_iter_i0_GLN.Create(_iter_i0_adres.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
						if (_iter_i0_GLN.MoveNext()) {
							// Content starts only when a GLN exists, so the header and value spans
							// appear together or not at all.
							output.StartElementContentUnchecked();
							
							// <span class="data-header">...</span>
							output.WriteStartElementUnchecked("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-header");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// GLN: 
							output.WriteStringUnchecked("GLN: ");
							
							output.WriteEndElementUnchecked("span");
							
							// <span class="data-value">...</span>
							output.WriteStartElementUnchecked("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-value");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// A separate iterator reads the first GLN value, with an empty-string
							// fallback if none is found.
							_iter_i0_GLNValue.Create(_iter_i0_adres.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
							output.WriteStringUnchecked(_iter_i0_GLNValue.MoveNext() ? _iter_i0_GLNValue.Current.Value : "");
							output.WriteEndElementUnchecked("span");
						}
						// Closes the GLN data cell whether or not its content was started.
						output.WriteEndElement();
						output.WriteEndElementUnchecked("tr");
					}
					
					// The correspondence-address section is written only when at least one such
					// child exists.
					_iter_i0_zwCorrespondenceDetails.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(71), runtime.GetAtomizedName(7));
					if (_iter_i0_zwCorrespondenceDetails.MoveNext()) {
						// A second iterator walks every correspondence child from the start, and
						// each one yields a full four-part block: heading, country code, address
						// and GLN.
						_iter_i0_zwAdres.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(71), runtime.GetAtomizedName(7));
						while (true) {
							if (_iter_i0_zwAdres.MoveNext()) {
							}
							else {
								break;
							}
							
							// <tr...>...</tr>
							output.WriteStartElementUnchecked("tr");
							// Opens the heading row of one correspondence block.
							output.StartElementContentUnchecked();

							// <td style="width:50%">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							output.WriteEndElementUnchecked("td");

							// <td style="width:50%" class="data-line">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-line");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// <h2...>...</h2>
							output.WriteStartElementUnchecked("h2");
							// This heading is an h2, matching the table's top heading level rather
							// than the h3 used for the main address.
							output.StartElementContentUnchecked();
							
							// Adres korespondencyjny podmiotu upoważnionego
							output.WriteStringUnchecked("Adres korespondencyjny podmiotu upoważnionego");
							
							output.WriteEndElementUnchecked("h2");
							output.WriteEndElementUnchecked("td");
							output.WriteEndElementUnchecked("tr");
							
							// <tr...>...</tr>
							output.WriteStartElementUnchecked("tr");
							output.StartElementContentUnchecked();

							// <td style="width:50%">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							output.WriteEndElementUnchecked("td");

							// <td style="width:50%" class="data-line">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-line");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();

							// <span class="data-header">...</span>
							output.WriteStartElementUnchecked("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-header");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// Kod kraju: 
							output.WriteStringUnchecked("Kod kraju: ");
							
							output.WriteEndElementUnchecked("span");
							
							// <span class="data-value">...</span>
							output.WriteStartElementLocalName("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-value");
							output.WriteEndAttributeUnchecked();
							
							// The country-code iterator variable is shared with the main address
							// block; Create resets it onto the correspondence child, so nothing
							// from the earlier use remains.
							_iter_i0_KodKraju.Create(_iter_i0_zwAdres.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
							while (true) {
								if (_iter_i0_KodKraju.MoveNext()) {
								}
								else {
									break;
								}
								ApplyTemplates(runtime, _iter_i0_KodKraju.Current);
							}
							// Closes the value span; its content, if any, came from
							// ApplyTemplates.
							output.WriteEndElement();
							output.WriteEndElementUnchecked("td");
							output.WriteEndElementUnchecked("tr");
							output.WriteStartElementUnchecked("tr");
							output.StartElementContentUnchecked();

							// <td style="width:50%">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							output.WriteEndElementUnchecked("td");

							// <td style="width:50%" class="data-line">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-line");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();

							// <span class="data-header">...</span>
							output.WriteStartElementUnchecked("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-header");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// Adres: 
							output.WriteStringUnchecked("Adres: ");
							
							output.WriteEndElementUnchecked("span");
							
							// <span class="data-value">...</span>
							output.WriteStartElementLocalName("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-value");
							output.WriteEndAttributeUnchecked();
							
							// ApplyTemplates writes each first-line child of the correspondence address
							// into the value span in turn.
							_iter_n_v8Adr.Create(_iter_i0_zwAdres.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(7));
							while (true) {
								if (_iter_n_v8Adr.MoveNext()) {
								}
								else {
									break;
								}
								ApplyTemplates(runtime, _iter_n_v8Adr.Current);
							}
							// As in the main address, the existence of a second line decides
							// whether a space and the second-line output follow.
							_iter_n_wiersz2AdresuCDCD.Create(_iter_i0_zwAdres.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
							if (_iter_n_wiersz2AdresuCDCD.MoveNext()) {
								
								// The separator uses the checked write for the same reason as in
								// the main address: the span may not have started its content yet.
								output.WriteString(" ");
								_iter_n_wiersza1AdresuCDCD.Create(_iter_i0_zwAdres.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
								while (true) {
									if (_iter_n_wiersza1AdresuCDCD.MoveNext()) {
									}
									else {
										break;
									}
									ApplyTemplates(runtime, _iter_n_wiersza1AdresuCDCD.Current);
								}
							}
							// Closes the correspondence value span, which was opened by local
							// name.
							output.WriteEndElement();
							output.WriteEndElementUnchecked("td");
							output.WriteEndElementUnchecked("tr");
							output.WriteStartElementUnchecked("tr");
							output.StartElementContentUnchecked();

							// <td style="width:50%">...</td>
							output.WriteStartElementUnchecked("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							output.WriteEndElementUnchecked("td");

							// <td style="width:50%" class="data-line">...</td>
							output.WriteStartElementLocalName("td");
							output.WriteStartAttributeUnchecked("style");
							output.WriteStringUnchecked("width:50%");
							output.WriteEndAttributeUnchecked();
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-line");
							output.WriteEndAttributeUnchecked();
							
							// GLN is looked up on the correspondence child itself.
							_iter_i0_zwGLN.Create(_iter_i0_zwAdres.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
							if (_iter_i0_zwGLN.MoveNext()) {
								output.StartElementContentUnchecked();
								
								// <span class="data-header">...</span>
								output.WriteStartElementUnchecked("span");
								output.WriteStartAttributeUnchecked("class");
								output.WriteStringUnchecked("data-header");
								output.WriteEndAttributeUnchecked();
								output.StartElementContentUnchecked();
								
								// GLN: 
								output.WriteStringUnchecked("GLN: ");
								
								output.WriteEndElementUnchecked("span");
								
								// <span class="data-value">...</span>
								output.WriteStartElementUnchecked("span");
								output.WriteStartAttributeUnchecked("class");
								output.WriteStringUnchecked("data-value");
								output.WriteEndAttributeUnchecked();
								output.StartElementContentUnchecked();
								
								// Only the first GLN value of this correspondence child is
								// written.
								_iter_i0_zwGLNValue.Create(_iter_i0_zwAdres.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
								output.WriteStringUnchecked(_iter_i0_zwGLNValue.MoveNext() ? _iter_i0_zwGLNValue.Current.Value : "");
								output.WriteEndElementUnchecked("span");
							}
							// Closes the GLN data cell of the correspondence block, whether or not
							// it received content.
							output.WriteEndElement();
							output.WriteEndElementUnchecked("tr");
						}
					}
					
					// If no contact child exists, the contact heading, e-mail row and telephone
					// row are all omitted.
					_iter_i0_contactDetails.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(7));
					if (_iter_i0_contactDetails.MoveNext()) {
						// The contact heading row is written once, however many contact children
						// exist.
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						
						// <h3...>...</h3>
						output.WriteStartElementUnchecked("h3");
						output.StartElementContentUnchecked();
						
						// Dane kontaktowe podmiotu upoważnionego
						output.WriteStringUnchecked("Dane kontaktowe podmiotu upoważnionego");
						
						output.WriteEndElementUnchecked("h3");
						output.WriteEndElementUnchecked("td");
						output.WriteEndElementUnchecked("tr");
						
						// <tr...>...</tr>
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementLocalName("td");
						// This cell's content is started only if an e-mail address is found below.
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						
						// A first pass only decides whether any contact child holds an e-mail
						// address, so the label is written once or not at all.
						bool hasEmail = false;
						_iter_i0_emailContacts.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(7));
						// Stops at the first contact child that has an address; later children are
						// left for the writing pass.
						while (_iter_i0_emailContacts.MoveNext()) {
							_iter_i0_emailAddress.Create(_iter_i0_emailContacts.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(7));
							if (_iter_i0_emailAddress.MoveNext()) {
								hasEmail = true;
								break;
							}
						}
						// When no address exists, the data cell is closed with attributes only.
						if (hasEmail) {
							output.StartElementContentUnchecked();

							// <span class="data-header">...</span>
							output.WriteStartElementUnchecked("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-header");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// Adres e-mail: 
							output.WriteStringUnchecked("Adres e-mail: ");
							
							output.WriteEndElementUnchecked("span");
							
							// <span class="data-value">...</span>
							output.WriteStartElementLocalName("span");
							// The value span is opened by local name and its content is started by
							// the first checked WriteString inside the loop below.
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-value");
							output.WriteEndAttributeUnchecked();
							
							// The second pass restarts from the first contact child, because the
							// first pass may have stopped partway.
							_iter_i0_emailContacts.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(7));
							while (_iter_i0_emailContacts.MoveNext()) {
								_iter_i0_emailAddress.Create(_iter_i0_emailContacts.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(7));
								while (_iter_i0_emailAddress.MoveNext()) {
									// Every address under every contact child is written, each
									// followed by "; ". For addresses "a" and "b" the span reads
									// "a; b; ", including the trailing separator.
									output.WriteString(_iter_i0_emailAddress.Current.Value);
									output.WriteStringUnchecked("; ");
								}
							}
							// Closes the e-mail value span.
							output.WriteEndElement();
						}
						// Closes the e-mail data cell on both paths, with or without a found
						// address.
						output.WriteEndElement();
						output.WriteEndElementUnchecked("tr");
						
						// <tr...>...</tr>
						output.WriteStartElementUnchecked("tr");
						output.StartElementContentUnchecked();

						// <td style="width:50%">...</td>
						output.WriteStartElementUnchecked("td");
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("td");

						// <td style="width:50%" class="data-line">...</td>
						output.WriteStartElementLocalName("td");
						// Telephone data cell: same deferred-content pattern as the e-mail cell
						// above.
						output.WriteStartAttributeUnchecked("style");
						output.WriteStringUnchecked("width:50%");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-line");
						output.WriteEndAttributeUnchecked();
						
						// Same two-pass approach as e-mail: this pass only checks whether any
						// telephone number exists.
						bool hasTelephone = false;
						_iter_i0_telephoneContacts.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(7));
						while (_iter_i0_telephoneContacts.MoveNext()) {
							_iter_i0_telephoneNumber.Create(_iter_i0_telephoneContacts.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(7));
							if (_iter_i0_telephoneNumber.MoveNext()) {
								hasTelephone = true;
								break;
							}
						}
						// Without a number, the cell stays attribute-only and no label is written.
						if (hasTelephone) {
							output.StartElementContentUnchecked();

							// <span class="data-header">...</span>
							output.WriteStartElementUnchecked("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-header");
							output.WriteEndAttributeUnchecked();
							output.StartElementContentUnchecked();
							
							// Numer telefonu: 
							output.WriteStringUnchecked("Numer telefonu: ");
							
							output.WriteEndElementUnchecked("span");
							
							// <span class="data-value">...</span>
							output.WriteStartElementLocalName("span");
							output.WriteStartAttributeUnchecked("class");
							output.WriteStringUnchecked("data-value");
							output.WriteEndAttributeUnchecked();
							
							// Restarts over all contact children to write every number in document
							// order.
							_iter_i0_telephoneContacts.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(7));
							while (_iter_i0_telephoneContacts.MoveNext()) {
								_iter_i0_telephoneNumber.Create(_iter_i0_telephoneContacts.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(7));
								while (_iter_i0_telephoneNumber.MoveNext()) {
									// Each number is followed by "; ", so the separator also
									// trails the last number.
									output.WriteString(_iter_i0_telephoneNumber.Current.Value);
									output.WriteStringUnchecked("; ");
								}
							}
							// Closes the telephone value span.
							output.WriteEndElement();
						}
						// Closes the telephone data cell on both paths of the check above.
						output.WriteEndElement();
						output.WriteEndElementUnchecked("tr");
					}
					// The role heading row is written for every authorisation, whether or not any
					// contact data exists.
					output.WriteStartElementUnchecked("tr");
					output.StartElementContentUnchecked();

					// <td style="width:50%">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("td");

					// <td style="width:50%" class="data-line">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-line");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					
					// <h3...>...</h3>
					output.WriteStartElementUnchecked("h3");
					output.StartElementContentUnchecked();
					
					// Rola podmiotu upoważnionego
					output.WriteStringUnchecked("Rola podmiotu upoważnionego");
					
					output.WriteEndElementUnchecked("h3");
					output.WriteEndElementUnchecked("td");
					output.WriteEndElementUnchecked("tr");
					// Role value row; its data cell receives content only when a recognised code
					// is found.
					output.WriteStartElementUnchecked("tr");
					output.StartElementContentUnchecked();

					// <td style="width:50%">...</td>
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("td");

					// <td style="width:50%" class="data-line">...</td>
					output.WriteStartElementLocalName("td");
					// The cell is opened by local name because its content start depends on the
					// scope checks that follow.
					output.WriteStartAttributeUnchecked("style");
					output.WriteStringUnchecked("width:50%");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("class");
					output.WriteStringUnchecked("data-line");
					output.WriteEndAttributeUnchecked();
					
					// Without any scope child, the role cell is closed empty.
					_iter_i0_authorisationScope.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(87), runtime.GetAtomizedName(7));
					if (_iter_i0_authorisationScope.MoveNext()) {
						// The span's content is also deferred: it starts only when one of the
						// three known codes is matched.
						output.WriteStartElementLocalName("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("data-value");
						output.WriteEndAttributeUnchecked();
						
						// One flag serves all three checks; it is still false whenever a later
						// check begins, because that check runs only after the earlier ones
						// failed.
						bool scopeFound = false;
						_iter_i0_authorisationScopeValue.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(87), runtime.GetAtomizedName(7));
						// Scans every scope child and stops at the first one whose text is exactly
						// "1", wherever it appears.
						while (!scopeFound && _iter_i0_authorisationScopeValue.MoveNext()) {
							// The comparison is an exact ordinal match, so text with surrounding
							// spaces or a different form does not count.
							scopeFound = string.Equals(_iter_i0_authorisationScopeValue.Current.Value, "1");
						}
						// Code "1" takes priority regardless of document order; with scope values
						// "3" then "1", the "1" label is written.
						if (scopeFound) {
							output.StartElementContentUnchecked();
							output.WriteStringUnchecked("Organ egzekucyjny");
						}
						else {
							// The iterator is re-created because the previous pass ran through
							// every child before failing.
							_iter_i0_authorisationScopeValue.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(87), runtime.GetAtomizedName(7));
							while (!scopeFound && _iter_i0_authorisationScopeValue.MoveNext()) {
								scopeFound = string.Equals(_iter_i0_authorisationScopeValue.Current.Value, "2");
							}
							if (scopeFound) {
								output.StartElementContentUnchecked();
								output.WriteStringUnchecked("Komornik sądowy");
							}
							else {
								// The last check is reached only when neither "1" nor "2" appears
								// among the scope children.
								_iter_i0_authorisationScopeValue.Create(_iter_i0_systemAuthorisation.Current, runtime.GetAtomizedName(87), runtime.GetAtomizedName(7));
								while (!scopeFound && _iter_i0_authorisationScopeValue.MoveNext()) {
									scopeFound = string.Equals(_iter_i0_authorisationScopeValue.Current.Value, "3");
								}
								// If no child holds "1", "2" or "3", the span is closed without
								// content and the role cell shows nothing.
								if (scopeFound) {
									output.StartElementContentUnchecked();
									output.WriteStringUnchecked("Przedstawiciel podatkowy");
								}
							}
						}
						// Closes the role value span whether or not its content was started.
						output.WriteEndElement();
					}
					// Closes the role data cell, which was opened by local name.
					output.WriteEndElement();
					// Closing this row finishes the last row of the table; the table itself is
					// closed next, before the loop moves to the next authorisation child.
					output.WriteEndElementUnchecked("tr");
					
					// </table>
					output.WriteEndElement();
                }
            }
        }
    }
}
