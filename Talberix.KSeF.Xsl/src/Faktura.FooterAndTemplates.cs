/*
 * Renders the closing parts of a structured invoice as HTML through an XmlQueryOutput. These are
 * an "other information" page with the entity's registry numbers, a KSeF verification page with a
 * QR code image and link, and a print footer with the generation timestamp and source system. Each
 * writer reads the input by walking child elements with ElementContentIterator and writes every
 * element in strict order: start, attributes, content, end. ApplyTemplates dispatches nodes by
 * local name to the code-writing methods, which pass their children back into ApplyTemplates. The
 * four global accessors compute a value on first call and cache it in a numbered runtime slot for
 * the rest of the transform.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

namespace Talberix.KSeF.Xsl {
    
    
    public static partial class Faktura {
        #pragma warning disable 0162, 0219, 1570, 1591, 0429
        
        /// <summary>
        ///Execute the transform.
        ///</summary>
        private static void WriteOtherInformationAndRegistries(XmlQueryRuntime runtime, XPathNavigator current) {
            // Writes a new-page div only when current has at least one child of the section name,
            // and writes nothing when there is none. Inside, it lists each info text under a
            // heading. Under a second heading it writes one table per registry entry with the
            // three labelled numbers.
            ElementContentIterator sectionCheck = default;
            ElementContentIterator sectionIterator = default;
            ElementContentIterator infoIterator = default;
            ElementContentIterator infoTextIterator = default;
            ElementContentIterator registrySectionIterator = default;
            ElementContentIterator registryIterator = default;
            ElementContentIterator rootIterator = default;
            XPathNavigator rootNavigator = default;
            ElementContentIterator rootSectionIterator = default;
            ElementContentIterator rootRegistryIterator = default;
            XmlQueryItemSequence numberSequence = default;
            ElementContentIterator registryNameIterator = default;
            ElementContentIterator krsIterator = default;
            ElementContentIterator regonIterator = default;
            ElementContentIterator bdoIterator = default;
            // The iterators above are value types left at default; each Create call restarts one
            // on a new parent, so the same variable serves every pass of its loop.
            XmlQueryOutput output = runtime.Output;
            // Only tests that a section exists; the sections are walked again from the start by
            // sectionIterator below, so this iterator is not advanced further.
            sectionCheck.Create(current, runtime.GetAtomizedName(268), runtime.GetAtomizedName(7));
            if (sectionCheck.MoveNext()) {
                // The outer element uses the checked local-name writer and declares the namespace
                // prefixes. Nested elements use the unchecked writers, and each attribute must be
                // written before StartElementContentUnchecked opens the element's content.
                output.WriteStartElementLocalName("div");
                output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoice-tools.example/ksef");
                output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("new-page");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // A separator div whose single space keeps it from being an empty element in the
                // output.
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("line-basic");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(" ");
                output.WriteEndElementUnchecked("div");
                output.WriteStartElementUnchecked("h2");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("mb10");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Pozostałe informacje na fakturze");
                output.WriteEndElementUnchecked("h2");
                // Every matching section is visited, so infos from several sections are listed in
                // document order under the one heading.
                sectionIterator.Create(current, runtime.GetAtomizedName(268), runtime.GetAtomizedName(7));
                while (sectionIterator.MoveNext()) {
                    infoIterator.Create(sectionIterator.Current, runtime.GetAtomizedName(269), runtime.GetAtomizedName(7));
                    while (infoIterator.MoveNext()) {
                        output.WriteStartElementUnchecked("div");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line mt5 lower");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-header");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        // Only the first text child of each info is written; an info without one
                        // still yields a div holding an empty span.
                        infoTextIterator.Create(infoIterator.Current, runtime.GetAtomizedName(270), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!infoTextIterator.MoveNext() ? "" : infoTextIterator.Current.Value);
                        output.WriteEndElementUnchecked("span");
                        output.WriteEndElementUnchecked("div");
                    }
                }
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("line-basic");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(" ");
                output.WriteEndElementUnchecked("div");
                output.WriteStartElementUnchecked("h2");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("mt15 mb10");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The heading text keeps its newline and tab characters as they are; in rendered
                // HTML they collapse to spaces.
                output.WriteStringUnchecked("\n\t\t\t\t\tNumery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych\n\t\t\t\t");
                output.WriteEndElementUnchecked("h2");
                // registryNumber counts registry entries across all sections and is never reset
                // per section, so the third entry overall is numbered 3 even if it sits in a
                // second section.
                int registryNumber = 0;
                registrySectionIterator.Create(current, runtime.GetAtomizedName(268), runtime.GetAtomizedName(7));
                while (registrySectionIterator.MoveNext()) {
                    registryIterator.Create(registrySectionIterator.Current, runtime.GetAtomizedName(271), runtime.GetAtomizedName(7));
                    while (registryIterator.MoveNext()) {
                        registryNumber++;
                        // registryCount holds how many registry entries the whole document has,
                        // counted again for each entry, but each loop stops once the count reaches
                        // 2 because only one versus more than one matters.
                        int registryCount = 0;
                        // The root is reached through rootNavigator rather than by moving
                        // registryIterator.Current, which the enclosing loop still relies on.
                        rootNavigator = SyncToNavigator(rootNavigator, registryIterator.Current);
                        rootNavigator.MoveToRoot();
                        // Counting starts from the root's children of the first name, so it sees
                        // registry entries in every matching section of the document, not only the
                        // one being rendered.
                        rootIterator.Create(rootNavigator, runtime.GetAtomizedName(6), runtime.GetAtomizedName(7));
                        while (registryCount <= 1 && rootIterator.MoveNext()) {
                            rootSectionIterator.Create(rootIterator.Current, runtime.GetAtomizedName(268), runtime.GetAtomizedName(7));
                            while (registryCount <= 1 && rootSectionIterator.MoveNext()) {
                                rootRegistryIterator.Create(rootSectionIterator.Current, runtime.GetAtomizedName(271), runtime.GetAtomizedName(7));
                                while (registryCount <= 1 && rootRegistryIterator.MoveNext()) {
                                    registryCount++;
                                }
                            }
                        }
                        // The numbered caption appears only when the document has two or more
                        // registry entries; with a single entry the table is written without one.
                        // The test uses the document-wide count, so the outcome is the same for
                        // every entry.
                        if ((registryCount > 1)) {
                            output.WriteStartElementUnchecked("table");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("break-word lower");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("tr");
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("th");
                            output.WriteStartAttributeUnchecked("colspan");
                            output.WriteStringUnchecked("2");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            // The counter becomes a one-item double sequence, reusing
                            // numberSequence between entries, because NumberFormat takes a
                            // sequence.
                            numberSequence = XmlQueryItemSequence.CreateOrReuse(numberSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(registryNumber), 3, runtime));
                            // The picture " (1) " writes the number in decimal digits with " ("
                            // before it and ") " after it, so entry 2 comes out as " (2) " and the
                            // registry name follows directly.
                            output.WriteStringUnchecked(runtime.XsltFunctions.NumberFormat(numberSequence, " (1) ", 127, "default", "", 0));
                            // The name is the entry's first child of that name, or empty when it
                            // has none.
                            registryNameIterator.Create(registryIterator.Current, runtime.GetAtomizedName(272), runtime.GetAtomizedName(7));
                            output.WriteStringUnchecked(!registryNameIterator.MoveNext() ? "" : registryNameIterator.Current.Value);
                            output.WriteEndElementUnchecked("th");
                            output.WriteEndElementUnchecked("tr");
                            output.WriteEndElementUnchecked("table");
                        }
                        // Each registry entry gets its own three-row table. A missing number child
                        // leaves its value cell empty, but the row and its label are still
                        // written.
                        output.WriteStartElementUnchecked("table");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("rejestry lower");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line pr5em bg b");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("60%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Numer Krajowego Rejestru Sądowego:");
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-value bg");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        krsIterator.Create(registryIterator.Current, runtime.GetAtomizedName(273), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!krsIterator.MoveNext() ? "" : krsIterator.Current.Value);
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line pr5em bg b");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("REGON:");
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-value bg");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        regonIterator.Create(registryIterator.Current, runtime.GetAtomizedName(274), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!regonIterator.MoveNext() ? "" : regonIterator.Current.Value);
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line pr5em bg b");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Numer w Bazie Danych o Odpadach:");
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-value bg");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        bdoIterator.Create(registryIterator.Current, runtime.GetAtomizedName(275), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!bdoIterator.MoveNext() ? "" : bdoIterator.Current.Value);
                        output.WriteStartElementUnchecked("div");
                        output.WriteStartAttributeUnchecked("id");
                        output.WriteStringUnchecked("debug");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("div");
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        output.WriteEndElementUnchecked("table");
                    }
                }
                // Closes the new-page div opened by the checked WriteStartElementLocalName; the
                // checked WriteEndElement pairs with it.
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        ///Execute the transform.
        ///</summary>
        private static void WriteQrCodeSection(XmlQueryRuntime runtime, XPathNavigator current) {
            // Writes a new-page verification block only when some child of the first name under
            // current carries a QR code child. The block holds a heading, an explanatory line and
            // a link in one cell, and the QR image with an optional caption in a second cell.
            ElementContentIterator qrParent = default;
            ElementContentIterator qrCheck = default;
            ElementContentIterator linkParent = default;
            ElementContentIterator linkIterator = default;
            ElementContentIterator linkTextParent = default;
            ElementContentIterator linkTextIterator = default;
            ElementContentIterator qrCodeParent = default;
            ElementContentIterator qrCodeIterator = default;
            ElementContentIterator labelParentCheck = default;
            ElementContentIterator labelCheck = default;
            ElementContentIterator labelParent = default;
            ElementContentIterator labelIterator = default;
            XmlQueryOutput output = runtime.Output;
            qrParent.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
            bool hasQrCode = false;
            // The search stops at the first parent that has a QR code child; if no parent has one,
            // hasQrCode stays false and the method writes nothing.
            while (!hasQrCode && qrParent.MoveNext()) {
                qrCheck.Create(qrParent.Current, runtime.GetAtomizedName(276), runtime.GetAtomizedName(1));
                hasQrCode = qrCheck.MoveNext();
            }
            if (hasQrCode) {
                output.WriteStartElementLocalName("div");
                output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoice-tools.example/ksef");
                output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("new-page");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("line-basic");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("\u00A0");
                output.WriteEndElementUnchecked("div");
                // A two-cell table places the heading and link on the left and the QR image on the
                // right.
                output.WriteStartElementUnchecked("table");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("qr-code-section");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("h2");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("mt1em");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Sprawdź fakturę w KSeF");
                output.WriteEndElementUnchecked("h2");
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("data-line mt15");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("data-header");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Nie możesz zeskanować kodu? Kliknij w poniższy link, żeby zweryfikować fakturę w KSeF ");
                output.WriteEndElementUnchecked("div");
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("mt15");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("a");
                output.WriteStartAttributeUnchecked("href");
                // The link is looked up while the href attribute is open; only the first parent
                // holding a link child supplies it, and the href is empty when none does.
                string link = "";
                linkParent.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                while (linkParent.MoveNext()) {
                    linkIterator.Create(linkParent.Current, runtime.GetAtomizedName(277), runtime.GetAtomizedName(1));
                    if (linkIterator.MoveNext()) {
                        link = linkIterator.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(link);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The anchor text is read from the same child name as the href, so the visible
                // text is the link address itself.
                string linkText = "";
                linkTextParent.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                while (linkTextParent.MoveNext()) {
                    linkTextIterator.Create(linkTextParent.Current, runtime.GetAtomizedName(277), runtime.GetAtomizedName(1));
                    if (linkTextIterator.MoveNext()) {
                        linkText = linkTextIterator.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(linkText);
                output.WriteEndElementUnchecked("a");
                output.WriteEndElementUnchecked("div");
                output.WriteEndElementUnchecked("div");
                output.WriteEndElementUnchecked("td");
                output.WriteStartElementUnchecked("td");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("qr-code-wrapper");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("img");
                output.WriteStartAttributeUnchecked("src");
                // The src is this data-URI prefix followed by the QR child's text, so that text is
                // expected to be base64 PNG data; the space after the comma is part of the written
                // value.
                output.WriteStringUnchecked("data:image/png;base64, ");
                string qrCode = "";
                // Only the first parent with a QR child supplies the data. The existence check
                // above ensures such a parent is found here, so qrCode ends up empty only if that
                // child's text is empty.
                qrCodeParent.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                while (qrCodeParent.MoveNext()) {
                    qrCodeIterator.Create(qrCodeParent.Current, runtime.GetAtomizedName(276), runtime.GetAtomizedName(1));
                    if (qrCodeIterator.MoveNext()) {
                        qrCode = qrCodeIterator.Current.Value;
                        break;
                    }
                }
                // The string is wrapped as a text tree fragment, and the fragment's string value,
                // the same text, is written into the src attribute.
                output.WriteStringUnchecked(runtime.TextRtfConstruction(qrCode, "file:///c:/Users/builder/source/repos/KSeF/Talberix.KSeF.Tools/Xsl/Faktura.xsl").Value);
                output.WriteEndAttributeUnchecked();
                // The class attribute follows src on the same img and, like every attribute, must
                // come before StartElementContentUnchecked.
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("qr-code");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("img");
                // The caption div is written only when some parent has the label child; its text
                // is the first such child's value.
                labelParentCheck.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                bool hasLabel = false;
                while (!hasLabel && labelParentCheck.MoveNext()) {
                    labelCheck.Create(labelParentCheck.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
                    hasLabel = labelCheck.MoveNext();
                }
                if (hasLabel) {
                    output.WriteStartElementUnchecked("div");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("mt0 pt0");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    string label = "";
                    labelParent.Create(current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                    while (labelParent.MoveNext()) {
                        labelIterator.Create(labelParent.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
                        if (labelIterator.MoveNext()) {
                            label = labelIterator.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(label);
                    output.WriteEndElementUnchecked("b");
                    output.WriteEndElementUnchecked("div");
                }
                output.WriteEndElementUnchecked("div");
                output.WriteEndElementUnchecked("td");
                output.WriteEndElementUnchecked("tr");
                output.WriteEndElementUnchecked("table");
                // Closes the outer new-page div opened by the checked start above.
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        ///Execute the transform.
        ///</summary>
        private static void WritePrintFooter(XmlQueryRuntime runtime, XPathNavigator current) {
            // Writes the footer div whatever the input holds. It contains fixed text, the
            // generation timestamp trimmed to a date and an optional time, then the source system
            // name when one is present.
            ElementContentIterator headerParent = default;
            ElementContentIterator dateIterator = default;
            ElementContentIterator systemParentCheck = default;
            ElementContentIterator systemCheck = default;
            ElementContentIterator systemParent = default;
            ElementContentIterator systemIterator = default;
            XmlQueryOutput output = runtime.Output;
            // The footer is written unconditionally, so every rendered invoice carries it.
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoice-tools.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("print-footer");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The fixed text keeps its newlines and tabs, which collapse to single spaces in
            // rendered HTML.
            output.WriteStringUnchecked("\n\t\tFaktura ustrukturyzowana wygenerowana \n\t\t");
            // Only the first header child that has a date child supplies the timestamp; it stays
            // empty when none exists.
            string generationDate = "";
            headerParent.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(7));
            while (headerParent.MoveNext()) {
                dateIterator.Create(headerParent.Current, runtime.GetAtomizedName(278), runtime.GetAtomizedName(7));
                if (dateIterator.MoveNext()) {
                    generationDate = dateIterator.Current.Value;
                    break;
                }
            }
            XPathNavigator generatedAt = runtime.TextRtfConstruction(generationDate, "file:///c:/Users/builder/source/repos/KSeF/Talberix.KSeF.Tools/Xsl/Faktura.xsl");
            // XPath substring is 1-based, so for a value shaped like YYYY-MM-DDThh:mm:ss,
            // characters 1 to 10 are the date part. Characters 12 to 19 are the time after the
            // separator at position 11.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(generatedAt.Value, 1, 10));
            // The time is appended only when it is not exactly midnight. A value ending T14:30:05
            // adds " 14:30:05", while one ending T00:00:00 shows the date alone. With an empty
            // timestamp both substrings are empty, which differs from "00:00:00", so a lone space
            // is still written.
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(generatedAt.Value, 12, 8), "00:00:00")) {
                output.WriteStringUnchecked(" ");
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(generatedAt.Value, 12, 8));
            }
            // The system phrase and name appear only when a header child has the system child; the
            // name written is the first one found.
            systemParentCheck.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(7));
            bool hasSystem = false;
            while (!hasSystem && systemParentCheck.MoveNext()) {
                systemCheck.Create(systemParentCheck.Current, runtime.GetAtomizedName(279), runtime.GetAtomizedName(7));
                hasSystem = systemCheck.MoveNext();
            }
            if (hasSystem) {
                output.WriteStringUnchecked(", wygenerowano z systemu: ");
                string systemName = "";
                systemParent.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(7));
                while (systemParent.MoveNext()) {
                    systemIterator.Create(systemParent.Current, runtime.GetAtomizedName(279), runtime.GetAtomizedName(7));
                    if (systemIterator.MoveNext()) {
                        systemName = systemIterator.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(systemName);
            }
            // Closes the footer div.
            output.WriteEndElement();
        }
        
        /// <summary>
        ///Execute the transform.
        ///</summary>
        private static void WriteCodeWithName(XmlQueryRuntime runtime, XPathNavigator current) {
            // Writes the code element's content by passing each child node back through
            // ApplyTemplates, where text children are copied by the default rule. A non-breaking
            // space and whitespace follow, then the optional span.
            XmlQueryOutput output = runtime.Output;
            ContentIterator children = default;
            children.Create(current);
            while (children.MoveNext()) {
                ApplyTemplates(runtime, children.Current);
            }
            // The non-breaking space separates the code from the span and is written even when the
            // span is turned off.
            output.WriteString("\u00A0\n\t\t");
            // Whether the span is written depends only on the global parameter read by
            // CodeNamesParameter, which defaults to true. It does not depend on the node itself.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(CodeNamesParameter(runtime))) {
                // The span is the outermost element this template writes, so it declares the
                // namespace prefixes as the other templates' outer elements do.
                output.WriteStartElementLocalName("span");
                output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoice-tools.example/ksef");
                output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("nazwa-dla-kodu");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("(");
                output.WriteStringUnchecked(")");
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        ///Execute the transform.
        ///</summary>
        private static void WriteBirthCountryCode(XmlQueryRuntime runtime, XPathNavigator current) {
            // Follows the same steps as WriteCodeWithName: children through ApplyTemplates, a
            // non-breaking space, then the span gated by CodeNamesParameter. The bodies match line
            // for line, so a change meant for every code must be made in both.
            XmlQueryOutput output = runtime.Output;
            ContentIterator children = default;
            children.Create(current);
            while (children.MoveNext()) {
                ApplyTemplates(runtime, children.Current);
            }
            output.WriteString("\u00A0\n\t\t");
            // ToBoolean applies XPath boolean rules to the parameter sequence, so an empty
            // sequence counts as false.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(CodeNamesParameter(runtime))) {
                output.WriteStartElementLocalName("span");
                output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
                output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoice-tools.example/ksef");
                output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("nazwa-dla-kodu");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("(");
                output.WriteStringUnchecked(")");
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        ///Execute the transform.
        ///</summary>
        private static void ApplyTemplates(XmlQueryRuntime runtime, XPathNavigator node) {
            // Chooses a template index for the node and dispatches on it. Non-element nodes and
            // unmatched elements get -1 and fall through to the built-in default rule.
            XmlQueryOutput output = runtime.Output;
            int templateIndex;
            if ((node.NodeType == XPathNodeType.Element)) {
                // Index 0 matches on a qualified name, while the later tests compare only
                // LocalName and ignore the namespace. Each test overrides the previous value, so
                // the last matching test wins; the local names are distinct, so at most one of
                // them matches.
                templateIndex = runtime.IsQNameEqual(node, 6, 7) ? 0 : -1;
                templateIndex = string.Equals(node.LocalName, "KodWaluty") ? 1 : templateIndex;
                templateIndex = string.Equals(node.LocalName, "KodkrajuWydaniaNrId") ? 2 : templateIndex;
                templateIndex = string.Equals(node.LocalName, "KodkrajuWydania") ? 3 : templateIndex;
                templateIndex = string.Equals(node.LocalName, "KodKraju") ? 4 : templateIndex;
                templateIndex = string.Equals(node.LocalName, "KodKrajuWydaniaDokumentuTozsamosci") ? 5 : templateIndex;
                templateIndex = string.Equals(node.LocalName, "P_D3") ? 6 : templateIndex;
                templateIndex = string.Equals(node.LocalName, "KodKrajuUrodzenia") ? 7 : templateIndex;
            }
            else {
                templateIndex = -1;
            }
            // children is used only by the default branch.
            ContentIterator children = default;
            switch (templateIndex) {
                case 0:
                    WriteInvoicePage(runtime, node);
                    break;
                case 1:
                    WriteCodeWithName(runtime, node);
                    break;
                case 2:
                    WriteCodeWithName(runtime, node);
                    break;
                case 3:
                    WriteCodeWithName(runtime, node);
                    break;
                case 4:
                    WriteCodeWithName(runtime, node);
                    break;
                case 5:
                    WriteCodeWithName(runtime, node);
                    break;
                case 6:
                    WriteCodeWithName(runtime, node);
                    break;
                // KodKrajuUrodzenia goes to WriteBirthCountryCode instead of WriteCodeWithName. Every
                // other code name shares WriteCodeWithName.
                case 7:
                    WriteBirthCountryCode(runtime, node);
                    break;
                default:
                    // 1 << NodeType selects the bit for the node's type. Types whose bit is clear
                    // in 508 have their children processed recursively; of the remaining types,
                    // those clear in 395 have their string value written, and any other type
                    // produces no output.
                    if (((508 & (1 << (int)(node.NodeType))) == 0)) {
                        children.Create(node);
                        while (children.MoveNext()) {
                            ApplyTemplates(runtime, children.Current);
                        }
                    }
                    else if (((395 & (1 << (int)(node.NodeType))) == 0)) {
                        output.WriteString(node.Value);
                    }
                    break;
            }
        }
        
        /// <summary>
        ///Execute the default-initialized global variable.
        ///</summary>
        private static double AmountFormatter(XmlQueryRuntime runtime) {
            // The formatter is registered only on the first call, and the value
            // RegisterDecimalFormatter returns is cached in global slot 6. Later calls in the same
            // transform return the cached value without registering again.
            if ((runtime.IsGlobalComputed(6) == false)) {
                runtime.SetGlobalValue(6, runtime.XsltFunctions.RegisterDecimalFormatter("### ### ##0.00", "Infinity", "NaN", ". %‰0#;-"));
            }
            return ((double)(runtime.GetGlobalValue(6)));
        }
        
        /// <summary>
        ///Execute the default-initialized global variable.
        ///</summary>
        private static double SecondAmountFormatter(XmlQueryRuntime runtime) {
            // Same picture and symbols as AmountFormatter, but cached in slot 7, so the two are
            // registered separately.
            if ((runtime.IsGlobalComputed(7) == false)) {
                runtime.SetGlobalValue(7, runtime.XsltFunctions.RegisterDecimalFormatter("### ### ##0.00", "Infinity", "NaN", ". %‰0#;-"));
            }
            return ((double)(runtime.GetGlobalValue(7)));
        }
        
        /// <summary>
        ///Execute the global variable declared in the stylesheet.
        ///</summary>
        private static IList<XPathItem> CountrySchemaParameter(XmlQueryRuntime runtime) {
            // Reads the external parameter "schema-krajow" in the empty namespace once and caches
            // it in slot 0. When the caller does not supply it, the default is a one-item string
            // sequence holding the schema file name.
            object parameter;
            XmlQueryItemSequence sequence = default;
            if ((runtime.IsGlobalComputed(0) == false)) {
                parameter = runtime.ExternalContext.GetParameter("schema-krajow", "");
                if ((parameter != null)) {
                    // A supplied value is converted by ChangeTypeXsltResult before it is stored,
                    // so the cast below can treat it as an item list.
                    runtime.SetGlobalValue(0, runtime.ChangeTypeXsltResult(0, parameter));
                }
                else {
                    // sequence is a fresh local, so CreateOrReuse builds a new one-item sequence
                    // here.
                    runtime.SetGlobalValue(0, sequence = XmlQueryItemSequence.CreateOrReuse(sequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("KodyKrajow_v10-0E.xsd", 1, runtime)));
                }
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(0)));
        }
        
        /// <summary>
        ///Execute the global variable declared in the stylesheet.
        ///</summary>
        private static IList<XPathItem> CodeNamesParameter(XmlQueryRuntime runtime) {
            // Follows the same cache-once pattern for "nazwy-dla-kodow" in slot 1, defaulting to a
            // sequence holding boolean true. Code-name spans are therefore written unless the
            // caller passes a value that converts to false.
            object parameter;
            XmlQueryItemSequence sequence = default;
            if ((runtime.IsGlobalComputed(1) == false)) {
                parameter = runtime.ExternalContext.GetParameter("nazwy-dla-kodow", "");
                if ((parameter != null)) {
                    runtime.SetGlobalValue(1, runtime.ChangeTypeXsltResult(0, parameter));
                }
                else {
                    runtime.SetGlobalValue(1, sequence = XmlQueryItemSequence.CreateOrReuse(sequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.BooleanToAtomicValue(true, 2, runtime)));
                }
            }
            return ((IList<XPathItem>)(runtime.GetGlobalValue(1)));
        }
        #pragma warning restore 0162, 0219, 1570, 1591, 0429
    }
}
