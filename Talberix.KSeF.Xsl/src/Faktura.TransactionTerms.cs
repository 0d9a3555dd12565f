/*
 * Renders one section of an invoice view as HTML through an XSLT query runtime.
 * WriteTransactionTerms walks element children of the given root with ElementContentIterator
 * instances and writes div, table, h2, h3, span, br and inline SVG elements to runtime.Output. A
 * first scan checks whether any terms element exists under any invoice-level child, and if none
 * does, nothing at all is written. Otherwise one wrapper div holds, for each terms element,
 * optional contract and order tables, a numbered batch list, delivery and rate rows, transport
 * blocks with carrier and shipping addresses, and a chain-delivery flag. A few iterators are
 * created once and re-pointed with Create at each use, so each use must be finished before the
 * same iterator is created again for another query.
 */
namespace Talberix.KSeF.Xsl
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;

    public static partial class Faktura
    {
        /// <summary>
        /// Writes the whole section at the output's current position, so the caller must have the
        /// writer in a state where a new element may start. The root navigator is the context whose
        /// element children named by atomized entry 20 are scanned. Every element lookup pairs a
        /// local-name entry with the namespace entry 7, so a child in another namespace is never
        /// matched.
        /// </summary>
        private static void WriteTransactionTerms(XmlQueryRuntime runtime, XPathNavigator root)
        {
            // Cached once because every write below goes to this same XmlQueryOutput. The element
            // nesting written through it has to stay balanced across all the conditional branches.
            XmlQueryOutput output = runtime.Output;
            // These two iterators serve only the existence scan. The main pass uses its own
            // iterators, so the scan leaves no shared position behind.
            ElementContentIterator invoiceCheckIterator = new ElementContentIterator();
            ElementContentIterator termsCheckIterator = new ElementContentIterator();
            bool hasTerms = false;
            // The scan visits each invoice-level child of root and looks for at least one terms
            // child, named by entry 207, under it.
            invoiceCheckIterator.Create(root, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoiceCheckIterator.MoveNext())
            {
                // Create re-points the same inner iterator at each invoice-level element, so one
                // instance serves every pass of the outer loop.
                termsCheckIterator.Create(invoiceCheckIterator.Current, runtime.GetAtomizedName(207), runtime.GetAtomizedName(7));
                if (termsCheckIterator.MoveNext())
                {
                    // One match is enough to know the section will have content. Breaking here
                    // stops the scan at the first invoice-level element that has a terms child.
                    hasTerms = true;
                    break;
                }
            }

            // With no terms element anywhere, the method returns before the wrapper div is
            // started, so the output gets no empty section, not even the page-break wrapper.
            if (!hasTerms)
                return;

            // Iterators shared across the whole section. checkIterator answers "does this child
            // exist", valueIterator reads the first matching child's text, codeIterator scans
            // coded values, and partIterator walks address parts. Each Create discards the
            // previous position, so a loop must never be driven by one of these while its body
            // re-creates the same instance.
            ElementContentIterator invoiceIterator = new ElementContentIterator();
            ElementContentIterator termsIterator = new ElementContentIterator();
            ElementContentIterator checkIterator = new ElementContentIterator();
            ElementContentIterator valueIterator = new ElementContentIterator();
            ElementContentIterator codeIterator = new ElementContentIterator();
            ElementContentIterator partIterator = new ElementContentIterator();
            // unionIterator combines leftIterator and rightIterator to test whether either of two
            // sibling element kinds exists. All three are reused for the rate check and again for
            // each carrier identity.
            UnionIterator unionIterator = new UnionIterator();
            ElementContentIterator leftIterator = new ElementContentIterator();
            ElementContentIterator rightIterator = new ElementContentIterator();
            // Holds a one-item sequence for number formatting. CreateOrReuse refills the same
            // sequence object on later calls instead of building a new one for every numbered
            // line.
            XmlQueryItemSequence numberSequence = null;

            // The wrapper is started with the checked WriteStartElementLocalName because the
            // writer's state on entry is not known here. The four namespace declarations are
            // attached to this wrapper element.
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://invoice-viewer.example/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            // The class "new-page" is the wrapper's only attribute. It must be written before any
            // child content is started.
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("new-page");
            output.WriteEndAttributeUnchecked();
            // The second pass walks the same invoice-level elements as the scan. Elements without
            // a terms child simply add nothing inside the wrapper.
            invoiceIterator.Create(root, runtime.GetAtomizedName(20), runtime.GetAtomizedName(7));
            while (invoiceIterator.MoveNext())
            {
                // Each terms element produces its own full section. Two terms elements under one
                // invoice element therefore give two separator lines, two "Warunki transakcji"
                // headings and two sets of tables.
                termsIterator.Create(invoiceIterator.Current, runtime.GetAtomizedName(207), runtime.GetAtomizedName(7));
                while (termsIterator.MoveNext())
                {
                    // The separator div holds a single space so it is written with content rather
                    // than as an empty element. The checked WriteEndElement closes it.
                    output.WriteStartElementLocalName("div");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("line-basic");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(" ");
                    output.WriteEndElement();
                    output.WriteStartElementUnchecked("h2");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("mb10");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Warunki transakcji");
                    output.WriteEndElementUnchecked("h2");

                    // Existence test for contract children, entry 208. The heading and table are
                    // written only when at least one exists, so an invoice without contracts gets
                    // no empty "Umowy" table.
                    checkIterator.Create(termsIterator.Current, runtime.GetAtomizedName(208), runtime.GetAtomizedName(7));
                    if (checkIterator.MoveNext())
                    {
                        output.WriteStartElementUnchecked("div");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line mtb");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-header");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Umowy");
                        output.WriteEndElementUnchecked("span");
                        output.WriteEndElementUnchecked("div");
                        // The header row is written once before the data rows. Its fixed widths,
                        // 20% and 80%, set the two columns for date and number.
                        output.WriteStartElementUnchecked("table");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("break-word");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("20%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Data umowy");
                        output.WriteEndElementUnchecked("th");
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("80%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Numer umowy");
                        output.WriteEndElementUnchecked("th");
                        output.WriteEndElementUnchecked("tr");
                        // A dedicated local iterator drives the contract rows because the loop
                        // body re-creates checkIterator and valueIterator for each row. Reusing
                        // either of those here would reset the loop's position after the first
                        // row.
                        ElementContentIterator contractIterator = new ElementContentIterator();
                        contractIterator.Create(termsIterator.Current, runtime.GetAtomizedName(208), runtime.GetAtomizedName(7));
                        while (contractIterator.MoveNext())
                        {
                            // Each contract becomes one table row. The cell is opened with the
                            // checked WriteStartElementLocalName because its content is started
                            // only if the date child exists.
                            output.WriteStartElementUnchecked("tr");
                            output.WriteStartElementLocalName("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("srodek");
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("20%");
                            output.WriteEndAttributeUnchecked();
                            // Tests for the date child, entry 209, of this contract. When it is
                            // absent, the cell keeps only its class and width attributes and gets
                            // no text and no br.
                            checkIterator.Create(contractIterator.Current, runtime.GetAtomizedName(209), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.StartElementContentUnchecked();
                                valueIterator.Create(contractIterator.Current, runtime.GetAtomizedName(209), runtime.GetAtomizedName(7));
                                // Writes the text of the first matching child, or an empty string
                                // if there is none. With two date children only the first is
                                // shown.
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                // The br after the value is emitted only inside the branch. A cell
                                // with no date therefore has no line break either.
                                output.WriteStartElementUnchecked("br");
                                output.StartElementContentUnchecked();
                                output.WriteEndElementUnchecked("br");
                            }

                            // The checked WriteEndElement closes the cell whether or not
                            // StartElementContentUnchecked ran for it. The Unchecked ending calls
                            // elsewhere assume content has already been started.
                            output.WriteEndElement();
                            output.WriteStartElementLocalName("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("wypelniane");
                            output.WriteEndAttributeUnchecked();
                            // Same pattern for the number child, entry 210: content, value and br
                            // only when it exists. Then the cell and row are closed.
                            checkIterator.Create(contractIterator.Current, runtime.GetAtomizedName(210), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.StartElementContentUnchecked();
                                valueIterator.Create(contractIterator.Current, runtime.GetAtomizedName(210), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                output.WriteStartElementUnchecked("br");
                                output.StartElementContentUnchecked();
                                output.WriteEndElementUnchecked("br");
                            }

                            output.WriteEndElement();
                            output.WriteEndElementUnchecked("tr");
                        }

                        output.WriteEndElementUnchecked("table");
                    }

                    // Existence test for order children, entry 211. It controls the "Zamówienia"
                    // heading and the bordered table in the same way as the contract check.
                    checkIterator.Create(termsIterator.Current, runtime.GetAtomizedName(211), runtime.GetAtomizedName(7));
                    if (checkIterator.MoveNext())
                    {
                        output.WriteStartElementUnchecked("div");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line mb10");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-header");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Zamówienia");
                        output.WriteEndElementUnchecked("span");
                        output.WriteEndElementUnchecked("div");
                        output.WriteStartElementUnchecked("table");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("break-word bordered additional");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("30%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Data zamówienia");
                        output.WriteEndElementUnchecked("th");
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("70%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Numer zamówienia");
                        output.WriteEndElementUnchecked("th");
                        output.WriteEndElementUnchecked("tr");
                        // A separate local iterator drives the order rows for the same reason as
                        // the contract rows: checkIterator and valueIterator are re-created inside
                        // each row.
                        ElementContentIterator orderIterator = new ElementContentIterator();
                        orderIterator.Create(termsIterator.Current, runtime.GetAtomizedName(211), runtime.GetAtomizedName(7));
                        while (orderIterator.MoveNext())
                        {
                            output.WriteStartElementUnchecked("tr");
                            output.WriteStartElementLocalName("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("srodek");
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("20%");
                            output.WriteEndAttributeUnchecked();
                            // Date child, entry 212, fills the first cell when present. Unlike the
                            // contract rows, no br follows the value here.
                            checkIterator.Create(orderIterator.Current, runtime.GetAtomizedName(212), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.StartElementContentUnchecked();
                                valueIterator.Create(orderIterator.Current, runtime.GetAtomizedName(212), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                            }

                            output.WriteEndElement();
                            output.WriteStartElementLocalName("td");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("wypelniane lewa");
                            output.WriteEndAttributeUnchecked();
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("80%");
                            output.WriteEndAttributeUnchecked();
                            // Number child, entry 213, fills the second cell, which has its own
                            // 80% width attribute. Both cells close through the checked
                            // WriteEndElement so absent children leave them without content.
                            checkIterator.Create(orderIterator.Current, runtime.GetAtomizedName(213), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.StartElementContentUnchecked();
                                valueIterator.Create(orderIterator.Current, runtime.GetAtomizedName(213), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                            }

                            output.WriteEndElement();
                            output.WriteEndElementUnchecked("tr");
                        }

                        output.WriteEndElementUnchecked("table");
                    }

                    // Batch numbers, entry 214, are all placed in one two-cell row: a label cell
                    // and a value cell holding every batch number as a numbered line.
                    checkIterator.Create(termsIterator.Current, runtime.GetAtomizedName(214), runtime.GetAtomizedName(7));
                    if (checkIterator.MoveNext())
                    {
                        output.WriteStartElementUnchecked("table");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("break-word bordered additional mt5 mb10");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("th");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("30%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Numer partii towaru");
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementLocalName("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("lewa");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("70%");
                        output.WriteEndAttributeUnchecked();
                        // The counter counts batch children one by one, starting the numbering at
                        // 1 for each terms element.
                        int value = 0;
                        ElementContentIterator batchIterator = new ElementContentIterator();
                        batchIterator.Create(termsIterator.Current, runtime.GetAtomizedName(214), runtime.GetAtomizedName(7));
                        while (batchIterator.MoveNext())
                        {
                            value++;
                            // The running count is wrapped as a double atomic value in the reused
                            // one-item sequence, which NumberFormat needs as its input.
                            numberSequence = XmlQueryItemSequence.CreateOrReuse(numberSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(value), 3, runtime));
                            // With the format string "1. " the counts 1 and 2 come out as "1. "
                            // and "2. ". The checked WriteString is used for the first write
                            // because the cell was opened without starting its content. Two
                            // batches "A" and "B" give "1. A", br, "2. B", br.
                            output.WriteString(runtime.XsltFunctions.NumberFormat(numberSequence, "1. ", 127d, "default", "", 0d));
                            // The batch element's full string value follows its number. Each batch
                            // line then ends with a br, including the last one.
                            output.WriteStringUnchecked(batchIterator.Current.Value);
                            output.WriteStartElementUnchecked("br");
                            output.StartElementContentUnchecked();
                            output.WriteEndElementUnchecked("br");
                        }

                        output.WriteEndElement();
                        output.WriteEndElementUnchecked("tr");
                        output.WriteEndElementUnchecked("table");
                        // A br after the batch table is written only when the table itself was
                        // written.
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }

                    // Delivery terms, entry 215, give a single header-and-value line. Only the
                    // first such child's text is shown.
                    checkIterator.Create(termsIterator.Current, runtime.GetAtomizedName(215), runtime.GetAtomizedName(7));
                    if (checkIterator.MoveNext())
                    {
                        output.WriteStartElementUnchecked("div");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-line");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-header");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Warunki dostawy towarów (Incoterms): ");
                        output.WriteEndElementUnchecked("span");
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("data-value");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        valueIterator.Create(termsIterator.Current, runtime.GetAtomizedName(215), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                        output.WriteEndElementUnchecked("span");
                        output.WriteEndElementUnchecked("div");
                    }

                    // hasRate becomes true when at least one child of either entry 216 or entry
                    // 217 exists. The union iterator yields nodes from both sets in document
                    // order, and the first one settles the answer.
                    bool hasRate = false;
                    // Create(runtime) resets the shared union iterator before this use. The
                    // carrier section resets it again before its own use.
                    unionIterator.Create(runtime);
                    leftIterator.Create(termsIterator.Current, runtime.GetAtomizedName(216), runtime.GetAtomizedName(7));
                    // The left set is fed to the union first. A null node tells the union that the
                    // left side has no more nodes.
                    XPathNavigator nextNode = leftIterator.MoveNext() ? leftIterator.Current : null;
                    while (true)
                    {
                        // In the SetIteratorResult protocol, each call either asks for the next
                        // left or right node, asks for the right iterator to be initialised,
                        // reports a current node, or reports that no nodes remain.
                        SetIteratorResult result = unionIterator.MoveNext(nextNode);
                        if (result == SetIteratorResult.NoMoreNodes)
                            break;
                        // The first node delivered proves existence, so the loop stops without
                        // draining either set.
                        if (result == SetIteratorResult.HaveCurrentNode)
                        {
                            hasRate = true;
                            break;
                        }

                        // The right iterator is only created when the union asks for it. With a
                        // left node present the loop breaks first, and the right set is never
                        // read.
                        if (result == SetIteratorResult.InitRightIterator)
                            rightIterator.Create(termsIterator.Current, runtime.GetAtomizedName(217), runtime.GetAtomizedName(7));
                        // A NeedLeftNode request advances the left iterator. InitRightIterator and
                        // NeedRightNode both fall to the else branch, which advances the right
                        // iterator that was just created or is already in use.
                        if (result == SetIteratorResult.NeedLeftNode)
                            nextNode = leftIterator.MoveNext() ? leftIterator.Current : null;
                        else
                            nextNode = rightIterator.MoveNext() ? rightIterator.Current : null;
                    }

                    // The rate table has a fixed two-row layout: descriptive labels in the first
                    // row and values in the second. It is written when either value exists.
                    if (hasRate)
                    {
                        output.WriteStartElementUnchecked("table");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("100%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("niewypelniane");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("50%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kurs umowny - w przypadkach, gdy na fakturze znajduje się informacja o kursie, po którym zostały przeliczone kwoty wykazane na fakturze w złotych. Nie dotyczy przypadków, o których mowa w Dziale VI ustawy");
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("niewypelniane");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("50%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Waluta umowna - trzyliterowy kod waluty (ISO-4217) w przypadkach, gdy na fakturze znajduje się informacja o kursie, po którym zostały przeliczone kwoty wykazane na fakturze w złotych. Nie dotyczy przypadków, o których mowa w Dziale VI ustawy");
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        output.WriteStartElementUnchecked("tr");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("wypelniane");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("50%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        // Each value cell reads its own child directly. If only entry 217 exists,
                        // the first value cell is written with an empty string while the second
                        // shows the text.
                        valueIterator.Create(termsIterator.Current, runtime.GetAtomizedName(216), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                        output.WriteEndElementUnchecked("td");
                        output.WriteStartElementUnchecked("td");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("wypelniane");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("50%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        valueIterator.Create(termsIterator.Current, runtime.GetAtomizedName(217), runtime.GetAtomizedName(7));
                        output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                        output.WriteEndElementUnchecked("td");
                        output.WriteEndElementUnchecked("tr");
                        output.WriteEndElementUnchecked("table");
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }

                    // Transport children, entry 218. The existence check only guards the loop
                    // below, which writes nothing when there are no such children.
                    checkIterator.Create(termsIterator.Current, runtime.GetAtomizedName(218), runtime.GetAtomizedName(7));
                    if (checkIterator.MoveNext())
                    {
                        // Transport elements are walked with their own local iterator because
                        // check, value and code iterators are all re-created many times inside
                        // each transport block.
                        ElementContentIterator transportIterator = new ElementContentIterator();
                        transportIterator.Create(termsIterator.Current, runtime.GetAtomizedName(218), runtime.GetAtomizedName(7));
                        while (transportIterator.MoveNext())
                        {
                            // Each transport element starts with its own separator line and
                            // "Transport " heading, so several transport elements appear as
                            // repeated blocks.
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
                            output.WriteStringUnchecked("Transport ");
                            output.WriteEndElementUnchecked("h2");
                            // A two-column table: the left cell holds transport mode details, the
                            // right cell holds cargo and packaging details.
                            output.WriteStartElementUnchecked("table");
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("100%");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("tr");
                            // The left cell is opened with the checked start so that, when the
                            // mode child is absent, content can still be started later by the
                            // checked start of the "other transport" div, or never started at all.
                            output.WriteStartElementLocalName("td");
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("50%");
                            output.WriteEndAttributeUnchecked();
                            // Mode code child, entry 219. When it exists, a header line is
                            // written, followed by a span whose text comes from the code table
                            // below.
                            checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(219), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("div");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-line");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-header");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Rodzaj transportu: ");
                                output.WriteEndElementUnchecked("span");
                                output.WriteStartElementLocalName("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-value");
                                output.WriteEndAttributeUnchecked();
                                // The two arrays are parallel: index i pairs a code string with
                                // its display name, so code "4" maps to "Transport lotniczy". They
                                // must keep the same length and order.
                                string[] transportCodes = { "1", "2", "3", "4", "5", "7", "8" };
                                string[] transportNames =
                                {
                                    "Transport morski",
                                    "Transport kolejowy",
                                    "Transport drogowy",
                                    "Transport lotniczy",
                                    "Przesyłka pocztowa",
                                    "Stałe instalacje przesyłowe",
                                    "Żegluga śródlądowa"
                                };
                                string transportName = null;
                                // The outer loop walks the table order and stops as soon as a name
                                // is found. If a transport has mode children "3" and "1", the
                                // result is "Transport morski", because code "1" is tried first,
                                // not the first child in the document.
                                for (int i = 0; i < transportCodes.Length && transportName == null; i++)
                                {
                                    // The code iterator is re-created for every table entry
                                    // because the inner loop consumes it. The comparison is
                                    // ordinal and exact, so " 1" or "01" never matches "1".
                                    codeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(219), runtime.GetAtomizedName(7));
                                    while (codeIterator.MoveNext())
                                    {
                                        if (string.Equals(codeIterator.Current.Value, transportCodes[i]))
                                        {
                                            transportName = transportNames[i];
                                            break;
                                        }
                                    }
                                }

                                // An unmatched code, such as "6", leaves transportName null. The
                                // span then gets no content and is closed empty by the checked
                                // WriteEndElement.
                                if (transportName != null)
                                {
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked(transportName);
                                }

                                output.WriteEndElement();
                                output.WriteEndElementUnchecked("div");
                            }

                            // The flag is set when any child with entry 220 has the exact text
                            // "1". Any other value, or no such child, leaves the "other transport"
                            // line out.
                            bool isOtherTransport = false;
                            codeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(220), runtime.GetAtomizedName(7));
                            while (codeIterator.MoveNext())
                            {
                                if (string.Equals(codeIterator.Current.Value, "1"))
                                {
                                    isOtherTransport = true;
                                    break;
                                }
                            }

                            // The div uses the checked start because it may be the first content
                            // in a left cell that was opened without StartElementContentUnchecked
                            // when the mode child is absent.
                            if (isOtherTransport)
                            {
                                output.WriteStartElementLocalName("div");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-line");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-header");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Inny rodzaj transportu");
                                output.WriteEndElementUnchecked("span");
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-value");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                // The free-text description, entry 221, is shown from its first
                                // child only, and as an empty string if missing even though the
                                // flag was set.
                                valueIterator.Create(transportIterator.Current, runtime.GetAtomizedName(221), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                output.WriteEndElementUnchecked("span");
                                output.WriteEndElement();
                            }

                            // Closes the left cell. The checked form is required because the cell
                            // may have received no content.
                            output.WriteEndElement();
                            output.WriteStartElementLocalName("td");
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("50%");
                            output.WriteEndAttributeUnchecked();
                            // Cargo code child, entry 222. It is handled like the mode code: a
                            // header line plus a span filled from a lookup table.
                            checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(222), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("div");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-line");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-header");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Opis ładunku:");
                                output.WriteEndElementUnchecked("span");
                                output.WriteStartElementLocalName("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-value");
                                output.WriteEndAttributeUnchecked();
                                // Codes "1" to "20" map in order onto the 20 names below, so "13"
                                // gives "Paleta" and "20" gives "Worek". Both arrays must keep
                                // matching lengths.
                                string[] cargoCodes = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20" };
                                string[] cargoNames =
                                {
                                    "Bańka",
                                    "Beczka",
                                    "Butla",
                                    "Karton",
                                    "Kanister",
                                    "Klatka",
                                    "Kontener",
                                    "Kosz/koszyk",
                                    "Łubianka",
                                    "Opakowanie zbiorcze",
                                    "Paczka",
                                    "Pakiet",
                                    "Paleta",
                                    "Pojemnik",
                                    "Pojemnik do ładunków masowych stałych",
                                    "Pojemnik do ładunków masowych w postaci płynnej",
                                    "Pudełko",
                                    "Puszka",
                                    "Skrzynia",
                                    "Worek"
                                };
                                string cargoName = null;
                                // The same table-order-first search as the mode lookup. A code
                                // outside "1" to "20" leaves the span empty.
                                for (int i = 0; i < cargoCodes.Length && cargoName == null; i++)
                                {
                                    codeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(222), runtime.GetAtomizedName(7));
                                    while (codeIterator.MoveNext())
                                    {
                                        if (string.Equals(codeIterator.Current.Value, cargoCodes[i]))
                                        {
                                            cargoName = cargoNames[i];
                                            break;
                                        }
                                    }
                                }

                                if (cargoName != null)
                                {
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked(cargoName);
                                }

                                output.WriteEndElement();
                                output.WriteEndElementUnchecked("div");
                            }

                            // The "other cargo" flag follows the same rule: some child with entry
                            // 223 whose text is exactly "1".
                            bool isOtherCargo = false;
                            codeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(223), runtime.GetAtomizedName(7));
                            while (codeIterator.MoveNext())
                            {
                                if (string.Equals(codeIterator.Current.Value, "1"))
                                {
                                    isOtherCargo = true;
                                    break;
                                }
                            }

                            if (isOtherCargo)
                            {
                                output.WriteStartElementLocalName("div");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-line");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-header");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Opis innego ładunku, w tym ładunek mieszany");
                                output.WriteEndElementUnchecked("span");
                                // This value span carries class "wypelniane" and a width attribute
                                // instead of "data-value". The description, entry 224, is taken
                                // from the first such child.
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("wypelniane");
                                output.WriteEndAttributeUnchecked();
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("80%");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                valueIterator.Create(transportIterator.Current, runtime.GetAtomizedName(224), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                output.WriteEndElementUnchecked("span");
                                output.WriteEndElement();
                            }

                            // Packaging unit, entry 225, is shown as-is as one header and value
                            // line when present.
                            checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(225), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.WriteStartElementLocalName("div");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-line");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-header");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Jednostka opakowania:");
                                output.WriteEndElementUnchecked("span");
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-value");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                valueIterator.Create(transportIterator.Current, runtime.GetAtomizedName(225), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                output.WriteEndElementUnchecked("span");
                                output.WriteEndElement();
                            }

                            // Ends the right cell, the row and the two-column table. The carrier
                            // and shipping parts that follow are written below this table, not
                            // inside it.
                            output.WriteEndElement();
                            output.WriteEndElementUnchecked("tr");
                            output.WriteEndElementUnchecked("table");

                            // Carrier children, entry 226. Their presence adds a "Przewoźnik "
                            // heading and a two-column table whose left cell holds identities and
                            // whose right cell holds addresses.
                            checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(226), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.WriteStartElementUnchecked("h2");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("mb10");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Przewoźnik ");
                                output.WriteEndElementUnchecked("h2");
                                output.WriteStartElementUnchecked("table");
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("100%");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("tr");
                                output.WriteStartElementLocalName("td");
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("50%");
                                output.WriteEndAttributeUnchecked();
                                // identityIterator drives the nested loop over each carrier's
                                // identity children, so checkIterator, valueIterator, the union
                                // iterators and codeIterator stay free for use inside it.
                                ElementContentIterator carrierIterator = new ElementContentIterator();
                                ElementContentIterator identityIterator = new ElementContentIterator();
                                carrierIterator.Create(transportIterator.Current, runtime.GetAtomizedName(226), runtime.GetAtomizedName(7));
                                while (carrierIterator.MoveNext())
                                {
                                    // Every identity child, entry 65, of every carrier adds its
                                    // lines in turn. Several carriers therefore stack their
                                    // identity lines in the same left cell.
                                    identityIterator.Create(carrierIterator.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(7));
                                    while (identityIterator.MoveNext())
                                    {
                                        // Tax number child, entry 53, gives an "NIP: " line with
                                        // the first such child's text.
                                        checkIterator.Create(identityIterator.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            output.WriteStartElementLocalName("div");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-header");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("NIP: ");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-value");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            valueIterator.Create(identityIterator.Current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteEndElement();
                                        }

                                        // The union iterators are reset and reused here. This
                                        // works because the rate check finished with them before
                                        // this block runs, and each identity finishes its check
                                        // before the next one starts.
                                        bool hasVatUe = false;
                                        unionIterator.Create(runtime);
                                        // Entries 66 and 67 form the two sides of the union.
                                        // Either one present makes the line appear.
                                        leftIterator.Create(identityIterator.Current, runtime.GetAtomizedName(66), runtime.GetAtomizedName(7));
                                        XPathNavigator nextIdNode = leftIterator.MoveNext() ? leftIterator.Current : null;
                                        while (true)
                                        {
                                            SetIteratorResult result = unionIterator.MoveNext(nextIdNode);
                                            if (result == SetIteratorResult.NoMoreNodes)
                                                break;
                                            if (result == SetIteratorResult.HaveCurrentNode)
                                            {
                                                hasVatUe = true;
                                                break;
                                            }

                                            if (result == SetIteratorResult.InitRightIterator)
                                                rightIterator.Create(identityIterator.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(7));
                                            if (result == SetIteratorResult.NeedLeftNode)
                                                nextIdNode = leftIterator.MoveNext() ? leftIterator.Current : null;
                                            else
                                                nextIdNode = rightIterator.MoveNext() ? rightIterator.Current : null;
                                        }

                                        // The line writes the entry 66 value, a space, then the
                                        // entry 67 value. With only entry 67 holding "123", the
                                        // span text is " 123".
                                        if (hasVatUe)
                                        {
                                            output.WriteStartElementLocalName("div");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-header");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("Kod (prefiks) nabywcy VAT UE: ");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-value");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            valueIterator.Create(identityIterator.Current, runtime.GetAtomizedName(66), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteStringUnchecked(" ");
                                            valueIterator.Create(identityIterator.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteEndElement();
                                        }

                                        // The line is triggered by entry 68, but it prints the
                                        // entry 56 value first, then a space, then the entry 68
                                        // value.
                                        checkIterator.Create(identityIterator.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            output.WriteStartElementLocalName("div");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-header");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("Identyfikator podatkowy inny: ");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-value");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            valueIterator.Create(identityIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteStringUnchecked(" ");
                                            valueIterator.Create(identityIterator.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteEndElement();
                                        }

                                        // The flag is true when a child with entry 69 has the
                                        // exact text "1". It adds a line with an icon and a bold
                                        // "Tak".
                                        bool hasNoTaxId = false;
                                        codeIterator.Create(identityIterator.Current, runtime.GetAtomizedName(69), runtime.GetAtomizedName(7));
                                        while (codeIterator.MoveNext())
                                        {
                                            if (string.Equals(codeIterator.Current.Value, "1"))
                                            {
                                                hasNoTaxId = true;
                                                break;
                                            }
                                        }

                                        if (hasNoTaxId)
                                        {
                                            output.WriteStartElementLocalName("div");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-header");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("Podmiot nie posiada identyfikatora podatkowego: ");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            // The inline SVG is started with the checked
                                            // WriteStartElement in the SVG namespace, because the
                                            // enclosing span was opened with only attributes
                                            // written and its content not yet started.
                                            output.WriteStartElement("", "svg", "http://www.w3.org/2000/svg");
                                            output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
                                            output.WriteStartAttributeUnchecked("version");
                                            output.WriteStringUnchecked("1.1");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("width");
                                            output.WriteStringUnchecked("16");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("height");
                                            output.WriteStringUnchecked("16");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("viewBox");
                                            output.WriteStringUnchecked("0 0 256 256");
                                            output.WriteEndAttributeUnchecked();
                                            // xml:space="preserve" is written as an attribute in
                                            // the XML namespace. The whitespace text nodes inside
                                            // the SVG are written exactly as given.
                                            output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
                                            output.WriteStringUnchecked("preserve");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            // These newline and tab strings are literal text nodes
                                            // inside the SVG. Changing them changes the output,
                                            // not just its layout in source.
                                            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
                                            output.WriteStartElementUnchecked("", "g", "http://www.w3.org/2000/svg");
                                            output.WriteStartAttributeUnchecked("style");
                                            output.WriteStringUnchecked("stroke: none; stroke-width: 0; stroke-dasharray: none; stroke-linecap: butt; stroke-linejoin: miter; stroke-miterlimit: 10; fill: none; fill-rule: nonzero; opacity: 1;");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("transform");
                                            output.WriteStringUnchecked("translate(1.4065934065934016 1.4065934065934016) scale(2.81 2.81)");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
                                            output.WriteStartElementUnchecked("", "path", "http://www.w3.org/2000/svg");
                                            output.WriteStartAttributeUnchecked("d");
                                            output.WriteStringUnchecked("M 89.357 7.284 c -1.02 -1.297 -2.9 -1.552 -4.216 -0.557 C 73.3 15.685 62.228 25.68 52.018 36.561 c -5.44 5.811 -10.63 11.885 -15.478 18.289 c -2.576 3.427 -5.054 6.948 -7.396 10.6 h -0.148 L 15.315 38.08 c -0.132 -0.262 -0.282 -0.527 -0.445 -0.779 c -2.522 -3.903 -7.817 -4.933 -11.632 -2.175 c -3.577 2.586 -4.206 7.702 -1.811 11.41 l 22.147 34.278 l 0.271 0.421 c 0.783 1.216 2.034 2.156 3.635 2.516 c 2.745 0.617 5.472 -1.02 6.608 -3.595 c 2.922 -6.621 6.702 -13.106 10.829 -19.367 c 4.206 -6.345 8.816 -12.484 13.706 -18.41 c 9.183 -11.104 19.331 -21.496 30.315 -30.939 C 90.168 10.382 90.358 8.558 89.357 7.284 z");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("style");
                                            output.WriteStringUnchecked("stroke: none; stroke-width: 1; stroke-dasharray: none; stroke-linecap: butt; stroke-linejoin: miter; stroke-miterlimit: 10; fill: rgb(0,0,0); fill-rule: nonzero; opacity: 1;");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("transform");
                                            output.WriteStringUnchecked(" matrix(1 0 0 1 0 0) ");
                                            output.WriteEndAttributeUnchecked();
                                            output.WriteStartAttributeUnchecked("stroke-linecap");
                                            output.WriteStringUnchecked("round");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteEndElementUnchecked("", "path", "http://www.w3.org/2000/svg");
                                            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
                                            output.WriteEndElementUnchecked("", "g", "http://www.w3.org/2000/svg");
                                            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
                                            // Closes the svg element with the checked call,
                                            // matching the checked start used to open it.
                                            output.WriteEndElement();
                                            // The bold marker follows the icon inside the same
                                            // span, and then the span and the surrounding div are
                                            // closed.
                                            output.WriteStartElementUnchecked("b");
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("Tak");
                                            output.WriteEndElementUnchecked("b");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteEndElement();
                                        }

                                        // Name child, entry 54, gives a "Nazwa: " line. Its value
                                        // span uses class "data-line" rather than "data-value".
                                        checkIterator.Create(identityIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            output.WriteStartElementLocalName("div");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-header");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("Nazwa: ");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            valueIterator.Create(identityIterator.Current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteEndElement();
                                        }
                                    }
                                }

                                // Closes the identity cell and opens the address cell. The address
                                // cell's content is started only by the checked h3 start if some
                                // address exists.
                                output.WriteEndElement();
                                output.WriteStartElementLocalName("td");
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("50%");
                                output.WriteEndAttributeUnchecked();
                                // A second pass over the carriers fills the right column.
                                // carrierIterator is re-created here, which works only because the
                                // identity loop above has finished with it.
                                ElementContentIterator carrierAddressIterator = new ElementContentIterator();
                                carrierIterator.Create(transportIterator.Current, runtime.GetAtomizedName(226), runtime.GetAtomizedName(7));
                                while (carrierIterator.MoveNext())
                                {
                                    // Every address child, entry 227, of every carrier repeats the
                                    // "Adres przewoźnika" heading and its lines, so two addresses
                                    // give two headings.
                                    carrierAddressIterator.Create(carrierIterator.Current, runtime.GetAtomizedName(227), runtime.GetAtomizedName(7));
                                    while (carrierAddressIterator.MoveNext())
                                    {
                                        output.WriteStartElementLocalName("h3");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("mt0 pt0");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Adres przewoźnika");
                                        output.WriteEndElement();
                                        output.WriteStartElementUnchecked("div");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("data-line");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("data-header");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Kod kraju: ");
                                        output.WriteEndElementUnchecked("span");
                                        output.WriteStartElementLocalName("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("data-value");
                                        output.WriteEndAttributeUnchecked();
                                        // Each country-code child, entry 56, is handed to
                                        // WriteInlineTextUnchecked in document order inside the
                                        // value span.
                                        partIterator.Create(carrierAddressIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
                                        while (partIterator.MoveNext())
                                        {
                                            WriteInlineTextUnchecked(runtime, partIterator.Current);
                                        }

                                        output.WriteEndElement();
                                        output.WriteEndElementUnchecked("div");
                                        output.WriteStartElementUnchecked("div");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("data-line");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("data-header");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Adres: ");
                                        output.WriteEndElementUnchecked("span");
                                        output.WriteStartElementLocalName("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("data-value");
                                        output.WriteEndAttributeUnchecked();
                                        // Each address-line child, entry 57, is written the same
                                        // way into the "Adres: " value span.
                                        partIterator.Create(carrierAddressIterator.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(7));
                                        while (partIterator.MoveNext())
                                        {
                                            WriteInlineTextUnchecked(runtime, partIterator.Current);
                                        }

                                        // The optional second line, entry 58, is appended after a
                                        // single space on the same span. For parts "X" and "Y" the
                                        // span reads "X Y".
                                        checkIterator.Create(carrierAddressIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            // The checked WriteString is used because the span was
                                            // opened with WriteStartElementLocalName, and its
                                            // content may not have been started yet if no entry 57
                                            // child was written.
                                            output.WriteString(" ");
                                            partIterator.Create(carrierAddressIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                            while (partIterator.MoveNext())
                                            {
                                                WriteInlineTextUnchecked(runtime, partIterator.Current);
                                            }
                                        }

                                        output.WriteEndElement();
                                        output.WriteEndElementUnchecked("div");
                                        // GLN, entry 59, adds a separate header and value line
                                        // with the first such child's text.
                                        checkIterator.Create(carrierAddressIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            output.WriteStartElementUnchecked("div");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-line");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-header");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("GLN");
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteStartElementUnchecked("span");
                                            output.WriteStartAttributeUnchecked("class");
                                            output.WriteStringUnchecked("data-value");
                                            output.WriteEndAttributeUnchecked();
                                            output.StartElementContentUnchecked();
                                            valueIterator.Create(carrierAddressIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteEndElementUnchecked("span");
                                            output.WriteEndElementUnchecked("div");
                                        }
                                    }
                                }

                                output.WriteEndElement();
                                output.WriteEndElementUnchecked("tr");
                                output.WriteEndElementUnchecked("table");
                            }

                            // The shipping block is entered when either a dispatch place, entry
                            // 228, or a destination place, entry 229, exists. The second test runs
                            // only when the first fails.
                            bool hasShipping = false;
                            checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(228), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                hasShipping = true;
                            }
                            else
                            {
                                checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(229), runtime.GetAtomizedName(7));
                                hasShipping = checkIterator.MoveNext();
                            }

                            if (hasShipping)
                            {
                                // Shipping uses its own "Wysyłka " heading and a two-column table:
                                // dispatch on the left, destination and intermediate places on the
                                // right.
                                output.WriteStartElementUnchecked("h2");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("mb10");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Wysyłka ");
                                output.WriteEndElementUnchecked("h2");
                                output.WriteStartElementUnchecked("table");
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("100%");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("tr");
                                output.WriteStartElementLocalName("td");
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("50%");
                                output.WriteEndAttributeUnchecked();
                                // Start date and time, entry 230, are shown at the top of the left
                                // cell when present. The cell's content is started here or by the
                                // checked h3 start below.
                                checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(230), runtime.GetAtomizedName(7));
                                if (checkIterator.MoveNext())
                                {
                                    output.StartElementContentUnchecked();
                                    output.WriteStartElementUnchecked("div");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("data-line");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStartElementUnchecked("span");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("data-header");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Data i godzina rozpoczęcia transportu: ");
                                    output.WriteEndElementUnchecked("span");
                                    output.WriteStartElementUnchecked("span");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("data-line");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    valueIterator.Create(transportIterator.Current, runtime.GetAtomizedName(230), runtime.GetAtomizedName(7));
                                    output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                    output.WriteEndElementUnchecked("span");
                                    output.WriteEndElementUnchecked("div");
                                }

                                // This heading is written whenever the shipping block is entered.
                                // With only destination places, it is followed by no address
                                // lines.
                                output.WriteStartElementLocalName("h3");
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Adres miejsca wysyłki");
                                output.WriteEndElement();
                                ElementContentIterator placeIterator = new ElementContentIterator();
                                placeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(228), runtime.GetAtomizedName(7));
                                // Each dispatch place is written as plain text with br breaks. For
                                // parts "PL", "Street 1" and no second line, the output is "Kod
                                // kraju: PL; ", br, "Adres: Street 1; ".
                                while (placeIterator.MoveNext())
                                {
                                    output.WriteStringUnchecked("Kod kraju: ");
                                    partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
                                    while (partIterator.MoveNext())
                                    {
                                        WriteInlineTextUnchecked(runtime, partIterator.Current);
                                    }

                                    output.WriteStringUnchecked("; ");
                                    output.WriteStartElementUnchecked("br");
                                    output.StartElementContentUnchecked();
                                    output.WriteEndElementUnchecked("br");
                                    output.WriteStringUnchecked("Adres: ");
                                    partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(7));
                                    while (partIterator.MoveNext())
                                    {
                                        WriteInlineTextUnchecked(runtime, partIterator.Current);
                                    }

                                    // The two tests on entry 58 end the address with "; " either
                                    // way: directly when the second line is absent, or after " "
                                    // plus the second line when it is present.
                                    checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                    if (!checkIterator.MoveNext())
                                        output.WriteStringUnchecked("; ");
                                    checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                    if (checkIterator.MoveNext())
                                    {
                                        output.WriteStringUnchecked(" ");
                                        partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                        while (partIterator.MoveNext())
                                        {
                                            WriteInlineTextUnchecked(runtime, partIterator.Current);
                                        }

                                        output.WriteStringUnchecked("; ");
                                    }

                                    // GLN, when present, goes on its own line after a br and also
                                    // ends with "; ".
                                    checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                    if (checkIterator.MoveNext())
                                    {
                                        output.WriteStartElementUnchecked("br");
                                        output.StartElementContentUnchecked();
                                        output.WriteEndElementUnchecked("br");
                                        output.WriteStringUnchecked("GLN: ");
                                        valueIterator.Create(placeIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                        output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                        output.WriteStringUnchecked("; ");
                                    }
                                }

                                output.WriteEndElement();
                                output.WriteStartElementLocalName("td");
                                output.WriteStartAttributeUnchecked("width");
                                output.WriteStringUnchecked("50%");
                                output.WriteEndAttributeUnchecked();
                                // End date and time, entry 231, are shown at the top of the right
                                // cell in the same way as the start date on the left.
                                checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(231), runtime.GetAtomizedName(7));
                                if (checkIterator.MoveNext())
                                {
                                    output.StartElementContentUnchecked();
                                    output.WriteStartElementUnchecked("div");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("data-line");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStartElementUnchecked("span");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("data-header");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Data i godzina zakończenia transportu: ");
                                    output.WriteEndElementUnchecked("span");
                                    output.WriteStartElementUnchecked("span");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("data-line");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    valueIterator.Create(transportIterator.Current, runtime.GetAtomizedName(231), runtime.GetAtomizedName(7));
                                    output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                    output.WriteEndElementUnchecked("span");
                                    output.WriteEndElementUnchecked("div");
                                }

                                output.WriteStartElementLocalName("h3");
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Adres miejsca docelowego, do którego został zlecony transport");
                                output.WriteEndElement();
                                // placeIterator is reused for destination places. This works
                                // because the dispatch loop has finished, and the same text layout
                                // is applied to each place.
                                placeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(229), runtime.GetAtomizedName(7));
                                while (placeIterator.MoveNext())
                                {
                                    output.WriteStringUnchecked("Kod kraju: ");
                                    partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
                                    while (partIterator.MoveNext())
                                    {
                                        WriteInlineTextUnchecked(runtime, partIterator.Current);
                                    }

                                    output.WriteStringUnchecked("; ");
                                    output.WriteStartElementUnchecked("br");
                                    output.StartElementContentUnchecked();
                                    output.WriteEndElementUnchecked("br");
                                    output.WriteStringUnchecked("Adres: ");
                                    partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(7));
                                    while (partIterator.MoveNext())
                                    {
                                        WriteInlineTextUnchecked(runtime, partIterator.Current);
                                    }

                                    checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                    if (!checkIterator.MoveNext())
                                        output.WriteStringUnchecked("; ");
                                    checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                    if (checkIterator.MoveNext())
                                    {
                                        output.WriteStringUnchecked(" ");
                                        partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                        while (partIterator.MoveNext())
                                        {
                                            WriteInlineTextUnchecked(runtime, partIterator.Current);
                                        }

                                        output.WriteStringUnchecked("; ");
                                    }

                                    checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                    if (checkIterator.MoveNext())
                                    {
                                        output.WriteStartElementUnchecked("br");
                                        output.StartElementContentUnchecked();
                                        output.WriteEndElementUnchecked("br");
                                        output.WriteStringUnchecked("GLN: ");
                                        valueIterator.Create(placeIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                        output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                        output.WriteStringUnchecked("; ");
                                    }
                                }

                                // Intermediate places, entry 232, get their own heading below the
                                // destination addresses in the right cell, and only when at least
                                // one exists.
                                checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(232), runtime.GetAtomizedName(7));
                                if (checkIterator.MoveNext())
                                {
                                    output.WriteStartElementUnchecked("h3");
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Adres pośredni wysyłki ");
                                    output.WriteEndElementUnchecked("h3");
                                    // The counter numbers intermediate places from 1 within this
                                    // transport element.
                                    int position = 0;
                                    placeIterator.Create(transportIterator.Current, runtime.GetAtomizedName(232), runtime.GetAtomizedName(7));
                                    while (placeIterator.MoveNext())
                                    {
                                        position++;
                                        output.WriteStringUnchecked("Kod kraju");
                                        numberSequence = XmlQueryItemSequence.CreateOrReuse(numberSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(position), 3, runtime));
                                        // The format " (1) " turns position 2 into " (2) ", so the
                                        // label reads "Kod kraju (2) :" before the country code.
                                        output.WriteStringUnchecked(runtime.XsltFunctions.NumberFormat(numberSequence, " (1) ", 127d, "default", "", 0d));
                                        // The colon is followed by a literal newline and tabs,
                                        // which end up in the output text before the country code.
                                        output.WriteStringUnchecked(":\n\t\t\t\t\t\t\t\t\t\t\t\t\t");
                                        partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(7));
                                        while (partIterator.MoveNext())
                                        {
                                            WriteInlineTextUnchecked(runtime, partIterator.Current);
                                        }

                                        output.WriteStringUnchecked("; ");
                                        output.WriteStartElementUnchecked("br");
                                        output.StartElementContentUnchecked();
                                        output.WriteEndElementUnchecked("br");
                                        output.WriteStringUnchecked("Adres: ");
                                        partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(7));
                                        while (partIterator.MoveNext())
                                        {
                                            WriteInlineTextUnchecked(runtime, partIterator.Current);
                                        }

                                        checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                        if (!checkIterator.MoveNext())
                                            output.WriteStringUnchecked("; ");
                                        checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            output.WriteStringUnchecked(" ");
                                            partIterator.Create(placeIterator.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(7));
                                            while (partIterator.MoveNext())
                                            {
                                                WriteInlineTextUnchecked(runtime, partIterator.Current);
                                            }

                                            output.WriteStringUnchecked("; ");
                                        }

                                        checkIterator.Create(placeIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                        if (checkIterator.MoveNext())
                                        {
                                            output.WriteStartElementUnchecked("br");
                                            output.StartElementContentUnchecked();
                                            output.WriteEndElementUnchecked("br");
                                            output.WriteStringUnchecked("GLN: ");
                                            valueIterator.Create(placeIterator.Current, runtime.GetAtomizedName(59), runtime.GetAtomizedName(7));
                                            output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                            output.WriteStringUnchecked("; ");
                                        }
                                    }
                                }

                                // Closes the right cell, the row and the shipping table.
                                output.WriteEndElement();
                                output.WriteEndElementUnchecked("tr");
                                output.WriteEndElementUnchecked("table");
                            }

                            // The transport order number, entry 233, is one header and value line
                            // after the tables, taken from the first such child.
                            checkIterator.Create(transportIterator.Current, runtime.GetAtomizedName(233), runtime.GetAtomizedName(7));
                            if (checkIterator.MoveNext())
                            {
                                output.WriteStartElementUnchecked("div");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-line");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-header");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Numer zlecenia transportu: ");
                                output.WriteEndElementUnchecked("span");
                                output.WriteStartElementUnchecked("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("data-value");
                                output.WriteEndAttributeUnchecked();
                                output.StartElementContentUnchecked();
                                valueIterator.Create(transportIterator.Current, runtime.GetAtomizedName(233), runtime.GetAtomizedName(7));
                                output.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
                                output.WriteEndElementUnchecked("span");
                                output.WriteEndElementUnchecked("div");
                            }
                        }
                    }

                    // The chain-delivery flag is true when a child with entry 234 has the exact
                    // text "1". It is checked once per terms element, after all transport blocks.
                    bool isChainDelivery = false;
                    codeIterator.Create(termsIterator.Current, runtime.GetAtomizedName(234), runtime.GetAtomizedName(7));
                    while (codeIterator.MoveNext())
                    {
                        if (string.Equals(codeIterator.Current.Value, "1"))
                        {
                            isChainDelivery = true;
                            break;
                        }
                    }

                    if (isChainDelivery)
                    {
                        // The statement text and the icon share one div. Unlike the other flag
                        // lines, no header or value spans are used here.
                        output.WriteStartElementUnchecked("div");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Dostawa dokonana przez podmiot, o którym mowa w art. 22 ust. 2d ustawy (pole dotyczy przypadku, w którym podmiot uczestniczy w transakcji łańcuchowej innej niż procedura trójstronna uproszczona, o której mowa w art. 135 ust. 1 pkt 4 ustawy): \n\t\t\t\t\t\t\t");
                        // The same inline SVG icon as in the carrier identity lines is written.
                        // Its whitespace text nodes use fewer tabs, so the output text differs
                        // slightly between the two places.
                        output.WriteStartElement("", "svg", "http://www.w3.org/2000/svg");
                        output.WriteNamespaceDeclarationUnchecked("xlink", "http://www.w3.org/1999/xlink");
                        output.WriteStartAttributeUnchecked("version");
                        output.WriteStringUnchecked("1.1");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("16");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("height");
                        output.WriteStringUnchecked("16");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("viewBox");
                        output.WriteStringUnchecked("0 0 256 256");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("xml", "space", "http://www.w3.org/XML/1998/namespace");
                        output.WriteStringUnchecked("preserve");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("\n\t\t\t\t\t\t\t");
                        output.WriteStartElementUnchecked("", "g", "http://www.w3.org/2000/svg");
                        output.WriteStartAttributeUnchecked("style");
                        output.WriteStringUnchecked("stroke: none; stroke-width: 0; stroke-dasharray: none; stroke-linecap: butt; stroke-linejoin: miter; stroke-miterlimit: 10; fill: none; fill-rule: nonzero; opacity: 1;");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("transform");
                        output.WriteStringUnchecked("translate(1.4065934065934016 1.4065934065934016) scale(2.81 2.81)");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t");
                        output.WriteStartElementUnchecked("", "path", "http://www.w3.org/2000/svg");
                        output.WriteStartAttributeUnchecked("d");
                        output.WriteStringUnchecked("M 89.357 7.284 c -1.02 -1.297 -2.9 -1.552 -4.216 -0.557 C 73.3 15.685 62.228 25.68 52.018 36.561 c -5.44 5.811 -10.63 11.885 -15.478 18.289 c -2.576 3.427 -5.054 6.948 -7.396 10.6 h -0.148 L 15.315 38.08 c -0.132 -0.262 -0.282 -0.527 -0.445 -0.779 c -2.522 -3.903 -7.817 -4.933 -11.632 -2.175 c -3.577 2.586 -4.206 7.702 -1.811 11.41 l 22.147 34.278 l 0.271 0.421 c 0.783 1.216 2.034 2.156 3.635 2.516 c 2.745 0.617 5.472 -1.02 6.608 -3.595 c 2.922 -6.621 6.702 -13.106 10.829 -19.367 c 4.206 -6.345 8.816 -12.484 13.706 -18.41 c 9.183 -11.104 19.331 -21.496 30.315 -30.939 C 90.168 10.382 90.358 8.558 89.357 7.284 z");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("style");
                        output.WriteStringUnchecked("stroke: none; stroke-width: 1; stroke-dasharray: none; stroke-linecap: butt; stroke-linejoin: miter; stroke-miterlimit: 10; fill: rgb(0,0,0); fill-rule: nonzero; opacity: 1;");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("transform");
                        output.WriteStringUnchecked(" matrix(1 0 0 1 0 0) ");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("stroke-linecap");
                        output.WriteStringUnchecked("round");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("", "path", "http://www.w3.org/2000/svg");
                        output.WriteStringUnchecked("\n\t\t\t\t\t\t\t");
                        output.WriteEndElementUnchecked("", "g", "http://www.w3.org/2000/svg");
                        output.WriteStringUnchecked("\n\t\t\t\t\t\t\t");
                        // Closes the svg element with the checked call, matching its checked
                        // start, before the bold marker.
                        output.WriteEndElement();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tak");
                        output.WriteEndElementUnchecked("b");
                        output.WriteEndElementUnchecked("div");
                    }
                }
            }

            // Closes the wrapper div with the checked call. It pairs with the checked start of the
            // wrapper, and every branch above has to leave the nesting balanced for this to close
            // the right element.
            output.WriteEndElement();
        }
    }
}
