/*
 * Gathers rendering options and writes them as a talberix:VisualisationOptions document, which
 * XmlVisualisation attaches to the input XML before the transform. The options are the logo as a
 * data URI (from a file, a bitmap or the embedded default), CSS from inline text and files, a base
 * href, an accent colour with a derived 0.7-alpha variant, and logo placement. The logo data is
 * resolved lazily and cached. CSS file contents are read only when AsXmlDoc runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Properties;

namespace Talberix.KSeF.XSL
{
    public class XslTransformationOptions
    {
        public string? BaseHref { get; set; }
        public string? CssStyle { get; set; }
        private List<string>? _cssFiles;
        public List<string> CssFiles
        {
            get
            {
                // The list is created on first read, so callers can Add without assigning it.
                // After setting null, the next read gives a new empty list.
                if (_cssFiles == null)
                {
                    _cssFiles = new List<string>();
                }
                return _cssFiles;
            }
            set
            {
                _cssFiles = value;
            }
        }
        private string? _logoImageData;
        private string? _logoImagePath;

        public string? LogoImageData
        {
            get
            {
                // The constructor already fills this cache with the embedded logo, so a path or
                // bitmap is used only after the cache is cleared. Assigning a different
                // LogoImagePath or setting LogoImageData to null or empty clears it. Once built,
                // the value is kept until it is cleared again.
                if (string.IsNullOrEmpty(_logoImageData))
                {
                    // Jeśli mamy ścieżkę do pliku, wczytujemy i konwertujemy
                    if (!string.IsNullOrEmpty(_logoImagePath) && File.Exists(_logoImagePath))
                    {
                        var bytes = File.ReadAllBytes(_logoImagePath);
                        var mime = !string.IsNullOrEmpty(LogoMimeType) ? LogoMimeType : MimeTypeFromFileName(_logoImagePath);
                        if (!string.IsNullOrEmpty(mime))
                            _logoImageData = $"data:{mime};base64, " + Convert.ToBase64String(bytes);
                    }
                    // Jeśli mamy bitmapę 
                    else if (LogoBitmap != null && !string.IsNullOrEmpty(LogoMimeType))
                    {
                        using (var ms = new MemoryStream())
                        {
                            LogoBitmap.Save(ms, ImageFormat.Png); // lub inny zgodny z LogoMimeType
                            var bytes = ms.ToArray();
                            _logoImageData = $"data:{LogoMimeType};base64, " + Convert.ToBase64String(bytes);
                        }
                    }
                }
                return _logoImageData;
            }
            set
            {
                _logoImageData = value;
            }
        }


        /// <summary>
        /// Only the extension is looked at; the file need not exist, as the constructor's
        /// "logo.svg" shows. Extensions not listed give null.
        /// </summary>
        private string? MimeTypeFromFileName(string _filename)
        {
            FileInfo info = new FileInfo(_filename);
            // The extension check ignores case, so ".PNG" gives "image/png".
            switch (info.Extension.ToLowerInvariant())
            {
                case ".png":
                    return "image/png";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".svg":
                    return "image/svg+xml";
            }
            return null;
        }

        public string LogoImagePath
        {
            get
            {
                return _logoImagePath;
            }
            set
            {
                // Only a changed path clears the cached data URI; assigning the same path again
                // keeps it.
                if (_logoImagePath != value)
                {
                    _logoImageData = null;
                }
                _logoImagePath = value;
            }
        }
        public System.Drawing.Bitmap LogoBitmap { get; set; }
        public string LogoMimeType { get; set; }

        public XslTransformationOptions()
        {
            {
                // The embedded resource bytes are typed by the name "logo.svg", giving
                // "image/svg+xml". The default logo is therefore an SVG data URI already present
                // before any property is set.
                var svgBytes = Resources.e_logo_2;
                var mime = MimeTypeFromFileName("logo.svg");
                if (!string.IsNullOrEmpty(mime))
                    _logoImageData = $"data:{mime};base64, " + Convert.ToBase64String(svgBytes);

            }

        }

        private LogoImageOptions? _logoImageOptions;

        public LogoImageOptions LogoImageOptions
        {
            get
            {
                // The default is right-aligned with no margins or size limits, and the getter
                // never returns null.
                if (_logoImageOptions == null)
                {
                    _logoImageOptions = new LogoImageOptions(LogoPosition.Right);
                }
                return _logoImageOptions;
            }
            set
            {
                _logoImageOptions = value;
            }
        }

        private string? _accentsColor;
        public string AccentsColor
        {
            get
            {
                return _accentsColor;
            }
            set
            {
                _accentsColor = value;
            }
        }


        public string AccentsColorHalf
        {
            get
            {
                // Null or empty colours are returned as they are.
                if (!string.IsNullOrEmpty(_accentsColor))
                {
                    if (_accentsColor.StartsWith("#"))
                    {
                        // Six-digit form: the pairs at offsets 1, 3 and 5 go through ToDecInt and
                        // are emitted as rgba(r,g,b,0.7).
                        if(_accentsColor.Length == 7)
                        {

                            int r = _accentsColor.Substring(1, 2).ToDecInt();      // 0x9A
                            int g = _accentsColor.Substring(3, 2).ToDecInt();      // 0xCD
                            int b = _accentsColor.Substring(5, 2).ToDecInt();      // 0x32

                            return $"rgba({r},{g},{b},0.7)";
                        }
                        else
                        {
                            // For example, "#abc" expands to "aabbcc", whose pairs "aa", "bb" and
                            // "cc" are then handled as in the six-digit form. Other "#" lengths,
                            // such as "#abcd", fall through and are returned unchanged.
                            if (_accentsColor.Length == 4)
                            {
                                // short form #rgb
                                string _accentsColor2 = _accentsColor.Substring(1, 1) + _accentsColor.Substring(1, 1) +
                                    _accentsColor.Substring(2, 1) + _accentsColor.Substring(2, 1) +
                                    _accentsColor.Substring(3, 1) + _accentsColor.Substring(3, 1);

                                int r = _accentsColor2.Substring(0, 2).ToDecInt();      // 0x9A
                                int g = _accentsColor2.Substring(2, 2).ToDecInt();      // 0xCD
                                int b = _accentsColor2.Substring(4, 2).ToDecInt();      // 0x32

                                return $"rgba({r},{g},{b},0.7)";

                            }
                        }
                    }
                    else
                    {
                        if (_accentsColor.StartsWith("rgb"))
                        {
                            // expect format rgb(12,23,34)
                            string _accentsColor2 = _accentsColor.Substring(0, _accentsColor.Length - 1) + ",0.7)";
                            // For example, "rgb(12,23,34)" loses its ")" and gains ",0.7)", giving
                            // "rgb(12,23,34,0.7)", then becomes "rgba(12,23,34,0.7)".
                            return _accentsColor2.Replace("rgb(", "rgba(");
                        }
                        else
                        {
                            // Anything not starting with "#" or "rgb", such as a colour name, is
                            // returned unchanged.
                            return _accentsColor;
                        }
                    }
                }
                return _accentsColor;
            }
        }

        /// <summary>
        /// Each child is added only when its value is non-empty, in this order: Logo, CSS,
        /// BaseHref, AccentsColor with AccentsColorHalf, then LogoImageOptions. Reading
        /// LogoImageData here may read the logo file or encode the bitmap. The method always
        /// returns a document.
        /// </summary>
        public XmlDocument? AsXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "VisualisationOptions", XmlVisualisation.TalberixXmlNamespace);

            XmlElement child;

            // Logo image
            if (!string.IsNullOrEmpty(LogoImageData))
            {
                child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "Logo", XmlVisualisation.TalberixXmlNamespace);
                child.InnerText = LogoImageData;
                root.AppendChild(child);
            }

            // Style CSS
            var cssData = string.Empty;
            // Inline CSS comes first, then each listed file's text in list order, joined with no
            // separator. Paths that do not exist are skipped silently.
            if (!string.IsNullOrEmpty(CssStyle))
            {
                cssData += CssStyle;
            }

            if (this.CssFiles?.Count > 0)
            {
                foreach (var f in this.CssFiles)
                {
                    if (File.Exists(f))
                    {
                        cssData += File.ReadAllText(f);
                    }
                }
            }

            if (!string.IsNullOrEmpty(cssData))
            {
                child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "CSS", XmlVisualisation.TalberixXmlNamespace);
                child.InnerText = cssData;
                root.AppendChild(child);
            }

            // Base href
            if (!string.IsNullOrEmpty(BaseHref))
            {
                child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "BaseHref", XmlVisualisation.TalberixXmlNamespace);
                child.InnerText = BaseHref;
                root.AppendChild(child);
            }

            // Accetns color
            if (!string.IsNullOrEmpty(AccentsColor))
            {
                // Both accent elements are written together, with the half-transparent value
                // computed at this moment from AccentsColor.
                child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "AccentsColor", XmlVisualisation.TalberixXmlNamespace);
                child.InnerText = AccentsColor;
                root.AppendChild(child);
                child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "AccentsColorHalf", XmlVisualisation.TalberixXmlNamespace);
                child.InnerText = AccentsColorHalf;
                root.AppendChild(child);
            }

            // Logo image position
            if (this.LogoImageOptions != null)
            {
                // Since the LogoImageOptions getter never returns null, this element is always
                // written. Position appears unless it was set to null, and each margin or limit
                // appears only when it has a value.
                XmlElement logoImageOptions = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "LogoImageOptions", XmlVisualisation.TalberixXmlNamespace);
                if (LogoImageOptions.LogoPosition != null)
                {
                    child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "Position", XmlVisualisation.TalberixXmlNamespace);
                    child.InnerText = this.LogoImageOptions.LogoPosition.ToString();
                    logoImageOptions.AppendChild(child);
                }
                if (LogoImageOptions.MarginTop != null)
                {
                    child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "MarginTop", XmlVisualisation.TalberixXmlNamespace);
                    child.InnerText = this.LogoImageOptions.MarginTop.ToString();
                    logoImageOptions.AppendChild(child);
                }
                if (LogoImageOptions.MarginLeft != null)
                {
                    child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "MarginLeft", XmlVisualisation.TalberixXmlNamespace);
                    child.InnerText = this.LogoImageOptions.MarginLeft.ToString();
                    logoImageOptions.AppendChild(child);
                }
                if (LogoImageOptions.MarginBottom != null)
                {
                    child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "MarginBottom", XmlVisualisation.TalberixXmlNamespace);
                    child.InnerText = this.LogoImageOptions.MarginBottom.ToString();
                    logoImageOptions.AppendChild(child);
                }
                if (LogoImageOptions.MaxHeight != null)
                {
                    child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "MaxHeight", XmlVisualisation.TalberixXmlNamespace);
                    child.InnerText = this.LogoImageOptions.MaxHeight.ToString();
                    logoImageOptions.AppendChild(child);
                }
                if (LogoImageOptions.MaxWidth != null)
                {
                    child = xmlDoc.CreateElement(XmlVisualisation.TalberixXmlNamespacePrefix, "MaxWidth", XmlVisualisation.TalberixXmlNamespace);
                    child.InnerText = this.LogoImageOptions.MaxWidth.ToString();
                    logoImageOptions.AppendChild(child);
                }
                root.AppendChild(logoImageOptions);
            }

            xmlDoc.AppendChild(root);
            return xmlDoc;
        }
    }
}
