/*
 * Settings for a PDF header or footer, taken either from fixed HTML or from an element cut out of
 * the rendered HTML by tag name and class. DefaultForXmlRoot gives presets per document root, and
 * MergeOptions overlays caller overrides onto such a preset. FromHtml tells whether the tag and
 * class needed for extraction are both present.
 */
namespace Talberix.KSeF.XSL
{
    public class PdfHeaderFooterOptions
    {
        public PdfHeaderFooterOptions()
        {
        }

        public HeaderFooter HeaderFooter { get; set; }
        public string? HtmlTagType { get; set; }
        public string? HtmlClassName { get; set; }
        public string? FixedHtml { get; set; }
        public float? Spacing { get; set; }
        public float? Height { get; set; }
        public bool? IncludePageNumber { get; set; }
        /// <summary>
        /// Every new instance starts with true here, not null.
        /// </summary>
        public bool? PageNumberFirstPage { get; set; } = true;
        public string? ExtractHtmlSection(string html)
        {
            // The result is null when no matching element is found.
            return HeaderFooterTools.GetHtmlSection(html, HtmlTagType, HtmlClassName);
        }

        static public PdfHeaderFooterOptions? DefaultForXmlRoot(string rootNodeName, HeaderFooter headerFooter)
        {
            // The key joins the root name and the enum value's name, e.g. "Faktura/Footer".
            // Combinations not listed, such as "Potwierdzenie/Header", give null.
            switch ($"{rootNodeName}/{headerFooter}")
            {
                case "Faktura/Header":
                    return new PdfHeaderFooterOptions() { HeaderFooter = headerFooter, HtmlTagType = "header", HtmlClassName = "header-info" };

                case "Faktura/Footer":
                    return new PdfHeaderFooterOptions()
                    { HeaderFooter = headerFooter, HtmlTagType = "div", HtmlClassName = "print-footer", PageNumberFirstPage = true, IncludePageNumber = true, Spacing = 2 };

                case "Potwierdzenie/Footer":
                    return new PdfHeaderFooterOptions() { HeaderFooter = headerFooter, HtmlTagType = "footer", HtmlClassName = "print-footer" };
            }
            return null;
        }
        public bool FromHtml()
        {
            // Both values are needed; with either one empty, ExtractHtmlSection has nothing to
            // match on.
            return !string.IsNullOrEmpty(HtmlTagType) && !string.IsNullOrEmpty(HtmlClassName);
        }

        /// <summary>
        /// Only non-null Spacing, IncludePageNumber, PageNumberFirstPage and Height are copied. The
        /// element type, class and fixed HTML always stay as they were. Because PageNumberFirstPage
        /// defaults to true, merging from a freshly built instance sets this one to true unless the
        /// source set it to null.
        /// </summary>
        public void MergeOptions(PdfHeaderFooterOptions headerOptions)
        {
            if (headerOptions.Spacing != null)
            {
                this.Spacing = headerOptions.Spacing;
            }
            if (headerOptions.IncludePageNumber != null)
            {
                this.IncludePageNumber = headerOptions.IncludePageNumber;
            }
            if (headerOptions.PageNumberFirstPage != null)
            {
                this.PageNumberFirstPage = headerOptions.PageNumberFirstPage;
            }
            if (headerOptions.Height != null)
            {
                this.Height = headerOptions.Height;
            }
        }
    }
}
