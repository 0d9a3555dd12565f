/*
 * Emits the head-section markup of an HTML rendering through an XSLT query runtime. It writes a
 * small table style element, font preconnect and stylesheet links, and a large main style element.
 * It then adds, if present, a style element holding custom CSS text read from the input document.
 * The main stylesheet is fixed text with gaps filled while writing: color declarations come from
 * WriteColorRule, and one padding value is chosen by ContainsNestedValue. Those helpers and the
 * custom CSS lookup all read element values by walking the input tree with ElementContentIterator
 * over runtime-atomized names, afresh on every call.
 */
#pragma warning disable 1591

namespace Talberix.KSeF.Xsl {
    
    
    public static partial class Faktura {
        
        /// <summary>
        /// Writes every element in a fixed order straight into runtime.Output. The context
        /// navigator is only read, for settings lookups, and is passed unchanged to each helper. On
        /// each element the four namespace declarations and any attributes come before
        /// StartElementContentUnchecked and the text, which is the order XmlQueryOutput expects for
        /// an element's parts.
        /// </summary>
        private static void WriteHeadStyles(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // The first style block holds only table and cell classes (wrapping, lewa, srodek,
            // prawa and similar); the main rules follow in the later style element.
            output.WriteStartElementLocalName("style");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("type");
            output.WriteStringUnchecked("text/css");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\n      \n    table.wrapping, .break-word {\n    white-space: normal !important;\n    word-wrap: break-word;\n\t}\n   \n\ttable {\n    width:100%;\n\t}\n \n\t.word-break {\n    width:100%;\n    word-break: break-all;\n\t}\n\n    .lewa {\tborder: 1px solid black; font-size: 1.2em; padding: 1px; vertical-align: top; text-align: left;}\n    .srodek { border: 1px solid black; font-size: 1.2em; padding: 1px; vertical-align: top; text-align: center;}\n    .prawa { border: 1px solid black; font-size: 1.2em; padding: 1px; vertical-align: top; text-align: right;}\n\t.tagname { font-size: 0.99em; color: #999; }\n\t.hidden { display: none; }\n   ");
            output.WriteEndElement();
            output.WriteStartElementLocalName("link");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("rel");
            output.WriteStringUnchecked("preconnect");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("https://fonts.googleapis.com");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElementLocalName("link");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("rel");
            output.WriteStringUnchecked("preconnect");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("https://fonts.gstatic.com");
            output.WriteEndAttributeUnchecked();
            // This second preconnect differs from the first only by the crossorigin attribute,
            // which is written after href and before the element is closed.
            output.WriteStartAttributeUnchecked("crossorigin");
            output.WriteStringUnchecked("1");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            // The body and heading rules in the main style name the "Open Sans" family loaded by
            // this link, and .ksef-title names the Montserrat family loaded by the next one.
            output.WriteStartElementLocalName("link");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("https://fonts.googleapis.com/css2?family=Open+Sans");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("rel");
            output.WriteStringUnchecked("stylesheet");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElementLocalName("link");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("href");
            // The two literals are joined into one href value; the split only wraps the source
            // line and adds no characters.
            output.WriteStringUnchecked("https://fonts.googleapis.com/css2?family=Montserrat:ital,wght@0,100..900;1,100..900&" +
                    "display=swap");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("rel");
            output.WriteStringUnchecked("stylesheet");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
            output.WriteStartElementLocalName("style");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.StartElementContentUnchecked();
            // This text ends inside the open h1 block. The color declaration written next, and the
            // closing brace at the start of the following literal, complete the block, so editing
            // either literal must keep the braces paired across the gap.
            output.WriteStringUnchecked("\n\n\t\thtml { font-size: 16px !important;}\n\t\tbody { \n\t\t\tfont-family: \"Open Sans\" !important; \n\t\t\tfont-weight: 400;\n\t\t\t}\n\t\tbody {\n\t\t\tbackground-color: #FFFFFF;\n\t\t\tcolor: #000000;\n\t\t\tfont-family: 'Arial', sans-serif;\n\t\t\tfont-size: 11pt;\n\t\t\tmargin: 0;\n\t\t\tpadding: 1px 5%;\n\t\t}\n\t\t\n\t\tdiv.faktura {\n\t\t\tmargin: 2em 0;\n\t\t\t}\n\n\t\t\t\n\t\th1, h2, h3, .h1_equiv, .h2_equiv { \n\t\t\t\n\t\t\tfont-family: \"Open Sans\", Arial !important; \n\t\t\tfont-weight: 700 !important;\n\t\t\tline-height: 1.5rem;\n\t\t\t}\n\t\t h1, .h1_equiv { \n\t\t\tfont-family: \"Open Sans\", Arial !important; \n\t\t\tfont-size: 1.9em !important;\n\t\t\tpadding-top: 10px;\n\t\t\tpadding-bottom: 10px;\n\t\t\t*padding-top: 3px;\n\t\t\t*padding-bottom: 3px;\n\t\t\tletter-spacing: 1px;\n\t\t\tfont-weight: 600 !important;\n\t\t\t");
            // Passing 2 as valueName makes the color come from the same child that enables the
            // override; without that child the literal black declaration is written instead.
            WriteColorRule(runtime, output, context, 2, "color: #000 !important;");
            output.WriteStringUnchecked("\n\t\t\t}\n\t\t h2, .h2_equiv { \n\t\t\tfont-size: 1.15rem !important;\n\t\t\t*font-size: 18px !important;\n\t\t\tmargin-top: 0.4em;\n\t\t\t*margin-top: 10px;\n\t\t\tfont-family: \"Open Sans\", Calistoga, Arial !important; \n\t\t\tfont-weight: 600 !important;\n\t\t\t");
            WriteColorRule(runtime, output, context, 2, "color: #300 !important;");
            output.WriteStringUnchecked("\n\t\t\t}\n\n\t\t h3, .h3_equiv, td h3 { \n\t\t\tfont-size: 0.85rem !important;\n\t\t\t*font-size: 13px !important;\n\t\t\tmargin-top: 1em;\n\t\t\t");
            WriteColorRule(runtime, output, context, 2, "color: #300 !important;");
            // The .strona rule opens at the end of this text, and the padding declaration chosen
            // below is inserted ahead of its font-size line.
            output.WriteStringUnchecked("\n\t\t\t}\n\n\t\t.header-info {\n\t\t\twidth:100%; \n\t\t\tpadding-bottom: 10px; \n\t\t\toverflow-x: auto;\n\t\t\twhite-space: nowrap; \t\t\t\t\n\t\t\t}\n\t\t.header-info-right {\n\t\t\tfloat:right; \n\t\t\ttext-align: right; \n\t\t\t*font-size: 0.75em !important;\n\t\t\t}\n\t\t.header-info-left{\n\t\t\tfloat:left; \n\t\t\ttext-align: left; \n\t\t\tfont-size: 0.8em !important;\n\t\t\t*font-size: 0.6em !important;\n\t\t\t}\n\t\t.ksef-title{font-family:\"Montserrat\";font-weight:600; color:#343a40;}\n\t\t.strona {\n\t\t\tdisplay: none; \n\t\t\t");
            string pagePadding;
            // The matches are exact and ordinal. An item whose value is "LeftTop" or "Left" gives
            // 0px, while "left" or "LeftBottom" matches neither and gives 20px. The lookup runs
            // twice, so a document without either value walks the settings tree twice.
            if (ContainsNestedValue(runtime, context, "LeftTop") || ContainsNestedValue(runtime, context, "Left")) {
                pagePadding = "padding-top: 0px;";
            }
            else {
                pagePadding = "padding-top: 20px;";
            }
            // Exactly one of the two padding strings is written, so the .strona block always gets
            // a single padding-top declaration.
            output.WriteStringUnchecked(pagePadding);
            output.WriteStringUnchecked("\n\t\t\tfont-size: 1.2em;\n\t\t}\n\t\t.header-info .label-data-info {\n\t\t\tcolor:#343a40;\n\t\t\tdisplay:block;\n\t\t\ttext-align:right;\n\t\t\tfloat:left;\n\t\t\twidth:100%;\n\t\t\t}\t\t\t\n\t\t.right { float: right; }\n\n\t\t.ksef-no .data-value, .ksef-no .data-header { font-size: 0.9em !important; }\n\t\t.accent, .accent .data-header, .accent .data-value {\n\t\t");
            // Here the fallback "color: inherit;" carries no !important, but an override from the
            // document always gets !important appended.
            WriteColorRule(runtime, output, context, 2, "color: inherit;");
            output.WriteStringUnchecked("\n\t\t\t}\n\n\t\t.line-basic {\n\t\t\twidth:100%;\n\t\t\tmargin-top: 15px;\n\t\t\tmargin-bottom: 5px;\n\t\t\tborder:none; \n\t\t\tborder-top: 1px solid #d9d9d9; \n\t\t\theight:1px; \n\t\t\tbackground: none;\n\t\t\tclear: both;\n\t\t\tfont-size: 0px;\n\t\t\t}            \n\t\t\n\t\t.data-line { \n\t\t\tpadding-right: 20px; \n\t\t\t}\n\t\t.data-line, TABLE.wiersze-faktury TD, TABLE.wiersze-faktury TH, TABLE, TD {\n\t\t\tfont-size: 0.8rem !important;\n\t\t\t*font-size: 12px !important;\n\t\t\t}\n\t\tTABLE TH, TABLE TD.th {\n\t\t\tbackground: #F5F0F0 !important;\n\t\t\tborder: 1px solid #CCC !important;\n\t\t\tcolor: #333 !important;\n\t\t\tpadding-top: 5px !important;\n\t\t\tpadding-bottom: 5px !important;\n\t\t\tpadding-left: 5px !important;\n\t\t\tpadding-right: 3px;\n\t\t\tfont-weight: 600;\n\t\t}\n\t\n\t\tTD {\n\t\t\tvertical-align: top;\n\t\t}\n\n\t\tTABLE.bordered TD {\n\t\t\tpadding-top: 4px !important;\n\t\t\tpadding-bottom: 4px !important;\n\t\t\tborder-color: #BBB !important;\n\n\t\t}\n\t\tTD.lewa {\n\t\t\tpadding-left: 5px !important;\n\t\t\tpadding-right: 5px !important;\n\t\t\t}\n\n\t\tTD.prawa {\n\t\t\tpadding-right: 5px !important;\n\t\t}\n\t\t\n\t\tTD.srodek {\n\t\t\tpadding-left: 5px !important;\n\t\t\tpadding-right: 5px !important;\n\t\t}\n\t\tTABLE.bordered TD.niewypelniane {\n\t\t\tbackground: #F5F0F0 !important;\n\t\t\tborder-color: #BBB !important;\n\t\t}\n\t\t\n\t\ttable.additional {\n\t\t\twidth: 60% !important;\n\t\t}\n\t\t\n\t\ttable td.noborder {\n\t\t\tborder-width: 0px !important;\n\t\t}\n\t\t\n\t\tTABLE.columns TD {\n\t\t\tvertical-align: top !important;\n\t\t}\n\t\t\n\t\t.data-line {\n\t\t\tpadding-bottom: 2px;\n\t\t}\n\t\t.data-header, .data-value {\n\t\t\tcolor: #222;\n\t\t}\n\t\t.data-header {\n\t\t\tfont-weight: 600 !important;\n\t\t}\n\t\t.data-line .data-value {\n\t\t\tfont-weight: 400 !important;\n\t\t\tpadding-left: 4px !important;\n\t\t}\n\t\t.korekta-bylo { \n\t\t\t");
            // The gate and the value use different children here. The override is switched on by
            // child 2, but its color is read from child 5, so a document can recolor headings
            // without recoloring this rule only by omitting child 2 entirely.
            WriteColorRule(runtime, output, context, 5, "color: rgba(51,0,0,0.5) !important;");
            output.WriteStringUnchecked("\n\t\t\t}\n\t\t.mb1em {margin-bottom: 1em !important;}\t\t\t\n\t\t.mt1em {margin-top: 1em !important;}\t\t\t\n\n\t\t.mt0 {margin-top: 0px !important;}\t\t\t\n\t\t.mt5 {margin-top: 5px;}\t\t\t\n\t\t.mt10 {margin-top: 10px !important;}\t\t\t\n\t\t.mt15 {margin-top: 15px;}\t\t\t\n\t\t.mb0 {margin-bottom: 0px;}\t\t\t\n\t\t.mb5 {margin-bottom: 5px;}\t\t\t\n\t\t.mb10 {margin-bottom: 10px;}\t\t\t\n\t\t.mb15 {margin-bottom: 15px;}\t\t\t\n\t\t\n\t\t.pr0 { padding-right: 0px !important; }\n\t\t.pr20 { padding-right: 20px; }\n\t\t.pl10 { padding-left: 10px; }\n\t\t.pl5em { padding-left: 5em; }\n\t\t.pr5em { padding-right: 5em; }\n\t\t.pl1em { padding-left: 1em; }\n\t\t.ml1em { margin-left: 1em; }\n\t\t.pl2em { padding-left: 2em; }\n\t\t.pt10 { padding-top: 10px; }\n\t\t.pt5 { padding-top: 5px; }\n\t\t\n\t\t.ptb4 { padding-top: 4px !important; padding-bottom: 4px !important; }\n\t\t.ptb2 { padding-top: 2px !important; padding-bottom: 2px !important; }\n\t\t.pb2 { padding-bottom: 2px !important; }\n\t\t.pb4 { padding-bottom: 4px !important; }\n\t\t\n\t\t.b { font-weight: 700; }\n\t\t\n\t\t.print-footer { \n\t\t\ttext-align: left; \n\t\t\tfont-size: 0.7rem; \n\t\t\t*font-size: 10px; \n\t\t\tpadding-top: 50px; \n\t\t\tpadding-bottom: 30px; width: 100%; clear: both;}\n\t\t\n\t\t.qr-code-wrapper { \n\t\t\tfloat:right; \n\t\t\twidth: 250px; \n\t\t\tfont-size: 0.55rem !important; \n\t\t\t*font-size: 7px !important; \n\t\t\ttext-align: center; \n\t\t\tletter-spacing: 1px !important;\n\t\t\t}\n\t\t.qr-code { height: 250px; width: 250px;  }\n\n\t\t.qr-code-section A { font-size: 0.9em; }\n\n\t\t\n\t\ttable{border-collapse:collapse;}\n\t\ttr,td,th,thead,tfoot,td div{page-break-inside:avoid;}\n\n\t\t.payment-summary, .payment-summary .data-header {\n\t\t\ttext-align: right;\n\t\t\tfont-size: 15px !important;\n\t\t\t*font-size: 16px !important;\n\t\t\t");
            WriteColorRule(runtime, output, context, 2, "color: rgba(51,0,0) !important;");
            // The @media print block comes last in this text, so during printing its rules
            // override the screen rules above whenever specificity ties.
            output.WriteStringUnchecked("\n\t\t}\n\n\t\t.bg {\n\t\t}\n\t\t\n\t\tTABLE.rejestry {\n\t\t\t\twidth: 60% !important; \n\t\t\t\tmargin-top: 5px;\n\t\t}\n\t\tTABLE.rejestry TD {\n\t\t\t_padding: 4px;\n\t\t\tpadding-left: 0px;\n\t\t\tpadding-right: 25px;\n\t\t\t_border-bottom: 1px solid #FFF;\t\t\t\n\t\t}\n\t\t\n\t\ttr{page-break-inside:avoid;}\n\t\ta{text-decoration:none;}\n\t\t.keep-together{page-break-inside:avoid;}\n\t\t.break-before{page-break-before:always;}\n\t\t.break-after{page-break-after:always;}\n\n\t\tsvg { margin-right: 3px; }\n\n\t\timg.logo, .logo {\n\t\t\tmax-width: 200px !important;\n\t\t\tmax-height: 100px !important;\n\t\t\twidth: auto;\n\t\t\theight: auto\t\t\t\t\n\t\t}\n\n\t\t\n\t\t@media print {\n\t\t\t.strona {\n\t\t\t\tclear: both;\n\t\t\t}\n\t\t\t.new-page {\n\t\t\t\tpage-break-before: auto;\n\t\t\t\tpage-break-inside: avoid;\n\t\t\t\tbreak-inside: avoid;\n\t\t\t\t}\n\t\t\t.print-footer {\n\t\t\t\tpadding: 0px;\n\t\t\t}\n\t\t\t\n\t\t\t/* Style dla PDF */\n\t\t\thtml { font-size: 18px !important;}\n\n\t\t\tbody { padding: 0px !important; }\n\n\t\t\t h1, .h1_equiv { \n\t\t\t\tfont-size: 1.9em !important;\n\t\t\t\tmargin-top: 0px  !important;\n\t\t\t\tpadding: 0px !important;\n\t\t\t\tmargin-bottom: 5px  !important;\n\t\t\t\tletter-spacing: 3px  !important;\n\t\t\t\t}\n\t\t\t\t\n\t\t\t h2, .h2_equiv { \n\t\t\t\tfont-size: 1.0rem !important;\n\t\t\t\tmargin-bottom: 2px !important;\n\t\t\t\t_border-bottom: 1px solid #A88;\n\t\t\t\t_padding-bottom: 4px;\n\t\t\t\t_display: inline-block;\n\t\t\t\tmargin-top: 5px !important;\n\t\t\t\t_padding-top: 0px !important;\n\t\t\t\t}\n\n\t\t\t h3, .h3_equiv, td h3 { \n\t\t\t\tfont-size: 0.85rem !important;\n\t\t\t\tmargin-bottom: 0px !important;\n\t\t\t\t}\n\n\t\t\t.right .info {\n\t\t\t\tmargin-bottom: 4px;\n\t\t\t\t}\n\n\t\t\t.data-line, TABLE.wiersze-faktury TD, TABLE.wiersze-faktury TH, TABLE, TD {\n\t\t\t\tfont-size: 0.8rem !important;\n\t\t\t\t}\n\t\t\t.data-header, .data-value {\n\t\t\t\tcolor: #000 !important;\n\t\t\t\t}\n\t\t\t.data-header {\n\t\t\t\tfont-size: 0.9em;\n\t\t\t\t}\n\n\t\t\t.payment-summary, .payment-summary .data-header {\n\t\t\t\tfont-size: 15px !important;\n\t\t\t\t}\n\n\t\t\t.lewa, .srodek, .prawa {\t \n\t\t\t\tfont-size: 1.2em !important; \n\t\t\t\t}\n\t\t\t.line-basic {\n\t\t\t\t_display: none;\n\t\t\t\t_border-top: 1px solid #000;\n\t\t\t\tmargin: 0px !important;\n\t\t\t\tmargin-top: 10px !important;\n\t\t\t\tborder-top-color: #EEE !important;\n\t\t\t}\n\n\t\t\ttable.bordered TH, table.bordered TD.th {\n\t\t\t\tbackground: #F5F5F5 !important;\n\t\t\t\tfont-size: 0.65rem !important;\n\t\t\t}\n\t\t\tTABLE.bordered TD.niewypelniane {\n\t\t\t\tbackground: #FFF !important;\n\t\t\t}\n\n\t\t\t\t\n\t\t\ttable.bordered TD {\n\t\t\t\tfont-size: 0.65rem !important;\n\t\t\t}\t\n\n\t\t\t.data-line {\n\t\t\t\tpadding-top: 0px !important;\n\t\t\t\tpadding-bottom: 0px !important; \n\t\t\t}\n\n\t\t\t.qr-code-wrapper { \n\t\t\t\twidth: 150px; \n\t\t\t\tmargin-right: 20px;\n\t\t\t\t}\n\t\t\t.qr-code { height: 150px; width: 150px;  }\n\t\t\t.lower, .lower TD {\n\t\t\t\t_font-size: 0.9em !important;\n\t\t\t}\n\t\t\t.print-footer {\n\t\t\t\tpadding-bottom: 0px !important;\n\t\t\t\tfont-size: 0.6rem !important; \n\t\t\t}\n\n\t\t\timg.logo { \n\t\t\t\tfill-opacity: 0.8; \n\t\t\t\t}\t\t\t\n\t\t}\n\t\t\n\t");
            output.WriteEndElement();
            // A separate navigator is moved to the document root, so the custom CSS lookup
            // searches top-level elements wherever context points.
            System.Xml.XPath.XPathNavigator root = default(System.Xml.XPath.XPathNavigator);
            root = SyncToNavigator(root, context);
            root.MoveToRoot();
            string customCss;
            // When no custom CSS is found the method returns here, and no empty third style
            // element is written. Everything before this point has already been emitted in either
            // case.
            if (!TryGetDocumentChildValue(runtime, root, out customCss)) {
                return;
            }
            output.WriteStartElementLocalName("style");
            output.WriteNamespaceDeclarationUnchecked("tns", "http://crd.gov.pl/wzor/2023/06/29/12648/");
            output.WriteNamespaceDeclarationUnchecked("talberix", "https://talberix.net/ksef");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("xs", "http://www.w3.org/2001/XMLSchema");
            output.WriteStartAttributeUnchecked("type");
            output.WriteStringUnchecked("text/css");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The text is written as found into the style content. It is the string Value of the
            // first matching element, so text of any nested descendants is included as well.
            output.WriteStringUnchecked(customCss);
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes one CSS color declaration into the stream. When no element with name atom 0 under
        /// context has a child with name atom 2, fallback is written verbatim and must therefore be
        /// a complete declaration. Otherwise the value of child valueName is wrapped as "color: X
        /// !important;".
        /// </summary>
        private static void WriteColorRule(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.Xsl.Runtime.XmlQueryOutput output, System.Xml.XPath.XPathNavigator context, int valueName, string fallback) {
            string color;
            if (!TryGetChildValue(runtime, context, 0, 2, out color)) {
                output.WriteStringUnchecked(fallback);
                return;
            }
            // The boolean result is not checked here. If child valueName is absent, color is the
            // empty string from TryGetChildValue and "color:  !important;" is written. Example:
            // with valueName 5 and child 2 present, the child 5 value, or an empty one, is
            // written.
            TryGetChildValue(runtime, context, 0, valueName, out color);
            output.WriteStringUnchecked("color: ");
            output.WriteStringUnchecked(color);
            output.WriteStringUnchecked(" !important;");
        }
        
        /// <summary>
        /// Returns the text of the first childName element found under the context's parentName
        /// elements, checking parents in document order until one has such a child. Both levels
        /// match namespace atom 1. With no match, value is the empty string and the result false,
        /// so callers that ignore the result still get a non-null string.
        /// </summary>
        private static bool TryGetChildValue(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, int parentName, int childName, out string value) {
            System.Xml.Xsl.Runtime.ElementContentIterator parents = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            parents.Create(context, runtime.GetAtomizedName(parentName), runtime.GetAtomizedName(1));
            while (parents.MoveNext()) {
                // Create resets the struct iterator, so the same children variable is reused for
                // each parent. A parent without the child just lets the outer loop move on.
                children.Create(parents.Current, runtime.GetAtomizedName(childName), runtime.GetAtomizedName(1));
                if (children.MoveNext()) {
                    // Only the first matching child of the first qualifying parent counts; later
                    // duplicates are never read.
                    value = children.Current.Value;
                    return true;
                }
            }
            value = "";
            return false;
        }
        
        /// <summary>
        /// Scans the root's element children named by atoms 6 and 7 and returns the first value
        /// found through TryGetChildValue with parent atom 0 and child atom 8. The first such
        /// element that has the nested child wins, and the empty string and false are returned
        /// otherwise.
        /// </summary>
        private static bool TryGetDocumentChildValue(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator root, out string value) {
            System.Xml.Xsl.Runtime.ElementContentIterator documents = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // This lookup uses namespace atom 7, where every other lookup in this class uses atom
            // 1 for the namespace.
            documents.Create(root, runtime.GetAtomizedName(6), runtime.GetAtomizedName(7));
            while (documents.MoveNext()) {
                // TryGetChildValue writes the out value on both outcomes, so a miss sets value to
                // the empty string before the next document element is tried.
                if (TryGetChildValue(runtime, documents.Current, 0, 8, out value)) {
                    return true;
                }
            }
            value = "";
            return false;
        }
        
        /// <summary>
        /// Walks three element levels below context, named by atoms 0, 3 and 4, all in namespace
        /// atom 1. It returns true at the first level-4 element whose string value equals expected.
        /// Every combination is visited in document order until a match, so the cost grows with the
        /// product of the counts at each level.
        /// </summary>
        private static bool ContainsNestedValue(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, string expected) {
            System.Xml.Xsl.Runtime.ElementContentIterator settings = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator groups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator items = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            settings.Create(context, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
            while (settings.MoveNext()) {
                // The groups and items iterators are reset with Create on each outer step, so they
                // can be reused across settings and groups without carrying position over.
                groups.Create(settings.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                while (groups.MoveNext()) {
                    items.Create(groups.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                    while (items.MoveNext()) {
                        // string.Equals on two strings is ordinal and case-sensitive, and it
                        // compares the whole value, including any surrounding whitespace in the
                        // element text.
                        if (string.Equals(items.Current.Value, expected)) {
                            return true;
                        }
                    }
                }
            }
            // Reached when the tree has none of the three levels or no item matches; an empty
            // settings tree gives false without error.
            return false;
        }
    }
}

#pragma warning restore 1591
