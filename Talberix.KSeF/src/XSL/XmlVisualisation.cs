/*
 * Converts XML to HTML with XSLT, using either stylesheet text read from a file (with a base URI
 * for relative references) or a compiled stylesheet type. Before the transform, extra elements in
 * the talberix namespace can be attached as the last child of the input's root, replacing any
 * earlier copy. These are KSeF metadata with QR images from InvoiceQrCode, and visual options from
 * XslTransformationOptions. The root's local name picks the sheet path or type. A failed transform
 * is logged to the optional TraceListener and returns the input XML unchanged instead of HTML.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Invoice;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Interfaces;
using Talberix.KSeF.Xsl;

namespace Talberix.KSeF.XSL
{
    public class XmlVisualisation
    {
        public XslTransformationOptions? XslTransformationOptions { get; set; } = null;
        /// <summary>
        /// When this is null, transformation errors are swallowed without any record.
        /// </summary>
        public ITraceListener? TraceListener { get; set; }

        /// <summary>
        /// Ścieżka do arkusza XSL
        /// </summary>
        public string? XslPath
        {
            get
            {
                return _xslSheetPath;
            }
            set
            {
                _xslSheetPath = value;
            }
        }
        private string? _xslSheetPath;

        /// <summary>
        /// Reprezentacja XslTransformationSheet
        /// </summary>
        public Type? XslType
        {
            get
            {
                return _xslType;
            }
            set
            {
                _xslType = value;
            }
        }
        private Type? _xslType;

        public XslCompilationOption XslCompilationOption { get; set; }

        /// <summary>
        /// Every element built here and in XslTransformationOptions.AsXmlDoc uses this namespace
        /// and prefix. AttachAdditionalXmlData also finds earlier copies by the prefixed name, so
        /// all of these must stay in step.
        /// </summary>
        public const string TalberixXmlNamespace = "https://talberix.net/ksef";
        public const string TalberixXmlNamespacePrefix = "talberix";
        /// <summary>
        /// Transformacja XML -> HTML przy użyciu arkusza XSL wskazanego przez ścieżkę w xslFilename
        /// </summary>
        /// <param name="xmlFilename"></param>
        /// <param name="xslFilename"></param>
        /// <returns></returns>
        public string? XslTransformation(Filename xmlFilename, Filename xslFilename)
        {
            // Both files are read as UTF-8. The sheet's own path becomes the base URI, so relative
            // includes and imports in the sheet resolve against its folder.
            string xsl = File.ReadAllText(xslFilename.ToString(), Encoding.UTF8);
            string xml = File.ReadAllText(xmlFilename.ToString(), Encoding.UTF8);
            return XslTransformation(xml, xsl, xslFilename.ToString());

        }

        public string? XslTransformation(string xml, Filename xslFilename)
        {
            string xsl = File.ReadAllText(xslFilename.ToString(), Encoding.UTF8);
            return XslTransformation(xml, xsl, xslFilename.ToString());

        }

        /// <summary>
        /// Same file handling as the XslTransformation overloads, but it calls the variant that
        /// writes output straight to text.
        /// </summary>
        public string? XslTransformationStream(string xml, Filename xslFilename)
        {
            string xsl = File.ReadAllText(xslFilename.ToString(), Encoding.UTF8);
            return XslTransformationStream(xml, xsl, xslFilename.ToString());
        }

        /// <summary>
        /// Transformacja XML -> HTML przy użyciu arkusza XSL przekazanego jako tekst
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="xslt"></param>
        /// <param name="baseUri"></param>
        /// <returns></returns>
        public string? XslTransformation(string xml, string xslt, string baseUri)
        {
            // Parsing happens outside the try block, so malformed input XML throws to the caller
            // instead of being returned as-is.
            XDocument xmlDoc = XDocument.Parse(xml);
            XDocument resultDoc = new XDocument();


            CustomXmlResolver resolver = new CustomXmlResolver();

            try
            {
                using (StringReader stringReader = new StringReader(xslt))
                using (XmlReader reader = XmlReader.Create(stringReader, null, baseUri)) // Provide base URI for XsltSettings
                {
                    XslCompiledTransform transform = new XslCompiledTransform();
                    // EnableDocumentFunction lets the sheet load other documents through
                    // document(). The same resolver serves the sheet load and the transform run.
                    transform.Load(reader, new XsltSettings { EnableDocumentFunction = true }, resolver);

                    using (XmlReader xmlReader = xmlDoc.CreateReader())
                    using (XmlWriter writer = resultDoc.CreateWriter())
                    {
                        // No XSLT parameters are passed; options reach the sheet only as elements
                        // attached to the input beforehand.
                        transform.Transform(xmlReader, new XsltArgumentList(), writer, resolver);
                    }
                }
                // XDocument.ToString gives indented markup without an XML declaration.
                return resultDoc.ToString();
            }
            catch (Exception ex)
            {
                // The top message and each nested inner exception are logged as separate Error
                // lines. The input is then returned, so a non-null result does not by itself mean
                // HTML was produced.
                if (TraceListener != null)
                {
                    TraceListener.Trace("Błąd transformacji XML->HTML: " + ex.Message, OutputCategory.Error);
                    Exception ex2 = ex.InnerException;
                    while (ex2 != null)
                    {
                        TraceListener.Trace("Inner exception: " + ex2.Message, OutputCategory.Error);
                        ex2 = ex2.InnerException;
                    }

                }

                return xml;
            }

        }


        /// <summary>
        /// Transformacja XML -> HTML przy użyciu arkusza XSL przekazanego jako tekst, wynik zapisywany strumieniowo
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="xslt"></param>
        /// <param name="baseUri"></param>
        /// <returns></returns>
        public string? XslTransformationStream(string xml, string xslt, string baseUri)
        {
            // This differs from XslTransformation only in that output goes through an XmlWriter
            // into a StringWriter instead of building an XDocument tree.
            XDocument xmlDoc = XDocument.Parse(xml);

            CustomXmlResolver resolver = new CustomXmlResolver();

            try
            {
                using (StringReader stringReader = new StringReader(xslt))
                using (XmlReader reader = XmlReader.Create(stringReader, null, baseUri)) // Provide base URI for XsltSettings
                {
                    XslCompiledTransform transform = new XslCompiledTransform();
                    transform.Load(reader, new XsltSettings { EnableDocumentFunction = true }, resolver);

                    using (XmlReader xmlReader = xmlDoc.CreateReader())
                    using (StringWriter stringWriter = new StringWriter())
                    {
                        using (XmlWriter writer = XmlWriter.Create(stringWriter))
                        {
                            transform.Transform(xmlReader, new XsltArgumentList(), writer, resolver);
                        }
                        // The text is read after the inner XmlWriter is disposed, so its buffered
                        // output has been flushed into stringWriter.
                        return stringWriter.ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                if (TraceListener != null)
                {
                    TraceListener.Trace("Błąd transformacji XML->HTML: " + ex.Message, OutputCategory.Error);
                    Exception ex2 = ex.InnerException;
                    while (ex2 != null)
                    {
                        TraceListener.Trace("Inner exception: " + ex2.Message, OutputCategory.Error);
                        ex2 = ex2.InnerException;
                    }

                }

                return xml;
            }

        }


        public string? XslTransformation(string xml, System.Type xslType)
        {
            XDocument xmlDoc = XDocument.Parse(xml);
            XDocument resultDoc = new XDocument();
            CustomXmlResolver resolver = new CustomXmlResolver();
            try
            {
                XslCompiledTransform transform = new XslCompiledTransform();
                XsltSettings settings = new XsltSettings();
                settings.EnableScript = false; // domyślnie wyłączone, ale dobrze mieć jawnie
                // The stylesheet comes from a compiled type, so no file is read and no base URI
                // applies. The resolver is only handed to Transform.
                transform.Load(xslType);
                using (XmlReader xmlReader = xmlDoc.CreateReader())
                using (XmlWriter writer = resultDoc.CreateWriter())
                {
                    transform.Transform(xmlReader, new XsltArgumentList(), writer, resolver);
                }
                return resultDoc.ToString();
            }
            catch (Exception ex)
            {
                // Unlike the text-sheet overloads, only the top-level message is logged here, not
                // the inner exceptions.
                if (TraceListener != null)
                {
                    TraceListener.Trace("Błąd transformacji XML->HTML: " + ex.Message, OutputCategory.Error);
                }

                return xml;
            }
        }
        /// <summary>
        /// Builds a standalone document rooted at talberix:KSeF for AttachKsefData. It returns null
        /// only for a null container.
        /// </summary>
        public XmlDocument? KsefDataXmlDoc(KsefInvoiceContainer _ksefInvoice)
        {
            if (_ksefInvoice != null)
            {

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "KSeF", TalberixXmlNamespace);

                // Referencyjny numer KSeF
                XmlElement refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "KSeFReferenceNumber", TalberixXmlNamespace);
                // The reference number element is always written, whatever the container holds.
                refNode.InnerText = _ksefInvoice.referenceNumber;
                root.AppendChild(refNode);

                // Data pozyskania w KSeF
                if (_ksefInvoice.KsefAquisitionDate != null)
                {
                    refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "KSeFAquisitionDate", TalberixXmlNamespace);
                    refNode.InnerText = _ksefInvoice.KsefAquisitionDate;
                    root.AppendChild(refNode);
                }
                // In offline mode, the code writes the Offline flag and the certificate link
                // element, even when the link is empty. It adds a QR captioned CERTYFIKAT only
                // when the link has text.
                if (_ksefInvoice.Offline == true)
                {
                    // Znacznik offline
                    refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "Offline", TalberixXmlNamespace);
                    refNode.InnerText = "true";
                    root.AppendChild(refNode);

                    // Link weryfikacyjny
                    refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "CertificateLink", TalberixXmlNamespace);
                    refNode.InnerText = _ksefInvoice.CertificateLink;
                    root.AppendChild(refNode);

                    if (!string.IsNullOrEmpty(_ksefInvoice.CertificateLink))
                    {
                        refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "CertificateQRCode", TalberixXmlNamespace);
                        refNode.InnerText = InvoiceQrCode.GenerateQrCodeData(_ksefInvoice.CertificateLink, "CERTYFIKAT");
                        root.AppendChild(refNode);
                    }

                }
                if (!string.IsNullOrEmpty(_ksefInvoice.VerifyLink))
                {
                    // Link weryfikacyjny
                    refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "VerifyLink", TalberixXmlNamespace);
                    refNode.InnerText = _ksefInvoice.VerifyLink;
                    root.AppendChild(refNode);
                    // The verification QR is captioned OFFLINE only in offline mode. A null label
                    // makes AddLabelToQr return the bare code.
                    string? label = _ksefInvoice.Offline ? "OFFLINE" : null;
                    // QR-Code - wygenerowany na podstawie linku interaktywnej weryfikacji
                    refNode = xmlDoc.CreateElement(TalberixXmlNamespacePrefix, "QRCode", TalberixXmlNamespace);
                    // QR elements hold base64 PNG without a "data:" prefix.
                    refNode.InnerText = InvoiceQrCode.GenerateQrCodeData(_ksefInvoice.VerifyLink, label);
                    root.AppendChild(refNode);
                }

                xmlDoc.AppendChild(root);
                return xmlDoc;
            }
            return null;
        }

        /// <summary>
        /// Inserts a copy of additionalXmlDoc's root element at the end of the root of xml,
        /// replacing an earlier element of the same prefixed name. The result is returned as text.
        /// Without a root element to attach, the input comes back unchanged.
        /// </summary>
        private string AttachAdditionalXmlData(string xml, XmlDocument? additionalXmlDoc)
        {
            if (additionalXmlDoc?.DocumentElement == null)
            {
                return xml;
            }
            XmlElement additionalXmlElement = additionalXmlDoc.DocumentElement;
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the parse from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            if (additionalXmlElement != null)
            {

                // 4. Utwórz menedżera namespace dla poprawnego wyszukiwania
                var nsMgr = new XmlNamespaceManager(doc.NameTable);
                if(doc.DocumentElement is not null)
                {
                    nsMgr.AddNamespace("tns", doc.DocumentElement.NamespaceURI);
                }
                // Binding the prefix lets the following XPath, such as ".//talberix:KSeF", match
                // by namespace and local name anywhere under the root, whatever prefix the
                // document itself uses.
                nsMgr.AddNamespace(TalberixXmlNamespacePrefix, TalberixXmlNamespace);

                // Szukaj KSeF w dowolnym węźle
                XmlNode? oldKsefNode = doc.DocumentElement.SelectSingleNode(".//" + additionalXmlElement.Name, nsMgr);

                // 3. Usuń stary węzeł (jeśli istnieje)
                if (oldKsefNode != null)
                {
                    // Removing the earlier copy makes repeated attaches replace rather than
                    // accumulate. For example, attaching KSeF data twice leaves a single
                    // talberix:KSeF element.
                    doc.DocumentElement.RemoveChild(oldKsefNode);
                }
                
                // 2. Zaimportuj <KSeF> do oryginalnego dokumentu
                XmlNode importedNode = doc.ImportNode(additionalXmlElement, true);
                // The node belongs to another document, so it is deep-imported first. It then
                // becomes the root's last child.
                doc.DocumentElement?.AppendChild(importedNode);

                using(StringWriter writer = new StringWriter())
                {
                    using( var xmlWriter = XmlWriter.Create(writer))                    
                    {
                        doc.WriteTo(xmlWriter);
                        xmlWriter.Flush();
                        // Flush runs before the text is read so that everything buffered in the
                        // XmlWriter is in the StringWriter.
                        return writer.GetStringBuilder().ToString();
                    }
                }
            }
            return xml;
        }

        /// <summary>
        /// Without options, or when they produce no document, the XML passes through unchanged.
        /// </summary>
        public string AttachVisualizationOptions(string xml)
        {
            if (XslTransformationOptions != null)
            {
                XmlDocument? xslTransformationOptionsXmlDoc = XslTransformationOptions.AsXmlDoc();
                if (xslTransformationOptionsXmlDoc != null)
                {
                    return AttachAdditionalXmlData(xml, xslTransformationOptionsXmlDoc);
                }
            }
            return xml;
        }


        /// <summary>
        /// A null container leaves the XML unchanged; otherwise any earlier talberix:KSeF element
        /// is replaced.
        /// </summary>
        public string AttachKsefData(string xml, KsefInvoiceContainer? _invoiceGetResponse)
        {
            if (_invoiceGetResponse != null)
            {
                XmlDocument? ksefDataXmlDoc = KsefDataXmlDoc(_invoiceGetResponse);
                if (ksefDataXmlDoc != null)
                {
                    return AttachAdditionalXmlData(xml, ksefDataXmlDoc);
                }
            }
            return xml;
        }

        static public string? RootNodeName(string xml)
        {
            // Only the local name is returned, so "<tns:Faktura xmlns:tns='...'>" gives "Faktura".
            // Malformed XML throws from Parse.
            return XDocument.Parse(xml)?.Root?.Name?.LocalName?.ToString();
        }
        static public string? XslSheetPathFromRoot(string rootName)
        {
            // The paths are relative, and any root other than these two gives null.
            switch (rootName)
            {
                case "Faktura":
                    return "Xsl/Faktura2025.xsl";
                case "Potwierdzenie":
                    return "Xsl/UPO/UPOz.xsl";
            }
            return null;
        }
        static public System.Type? XslSheetTypeFromRoot(string rootName)
        {
            switch (rootName)
            {
                case "Faktura":
                    return typeof(Talberix.KSeF.Xsl.Faktura);
                case "Potwierdzenie":
                    return typeof(Talberix.KSeF.Xsl.UPO);
            }
            return null;
        }

        /// <summary>
        /// The instance built here has no TraceListener, so failures are silent. Because xml is
        /// reassigned before the transform, a failure returns the XML with the options attached,
        /// not the original argument.
        /// </summary>
        static public string? Xml2Html(string xml, System.Type xslType, XslTransformationOptions? xslTransformationOptions)
        {
            XmlVisualisation visualisation = new XmlVisualisation()
            {
                 XslType = xslType,
                 XslTransformationOptions = xslTransformationOptions,
                 XslCompilationOption = XSL.XslCompilationOption.TYPE
            };
            xml = visualisation.AttachVisualizationOptions(xml);
            return visualisation.XslTransformation(xml, xslType);
        }
    }
}
