/*
 * Renders KSeF documents to HTML: a converted FA(3) invoice through HtmlBuilder, the same invoice
 * through an XSL file with KSeF data attached, and a UPO receipt. The HTML builder picks its
 * stylesheet from the document root and returns an empty string for a root it does not know.
 */
using Pyramid2KsefXml;
using Talberix.KSeF.Communication.Invoice;
using Talberix.KSeF.XSL;

namespace Ksef.Tests;

public class VisualisationTests
{
    /// <summary>
    /// The UPO sample is internal so XslCompiledTests can reuse it, and its KSeF document number
    /// and invoice number are the values the tests look for in the HTML.
    /// </summary>
    internal const string Upo = """
        <Potwierdzenie xmlns="http://upo.schematy.mf.gov.pl/KSeF/v4-3" wersjaSchemy="4-3">
          <NazwaPodmiotuPrzyjmujacego>Ministerstwo Finansów</NazwaPodmiotuPrzyjmujacego>
          <NumerReferencyjny>20261213-SO-2A3B4C5D6E-7F8091A2B3-C4</NumerReferencyjny>
          <IdentyfikatorPodatkowyPodmiotu>5260250274</IdentyfikatorPodatkowyPodmiotu>
          <KodFormularza>FA (3)</KodFormularza>
          <Dokument>
            <NumerKSeFDokumentu>5260250274-20261213-4E3B7B723F88-CB</NumerKSeFDokumentu>
            <NumerFaktury>FV/2026/12/001</NumerFaktury>
            <DataPrzeslaniaDokumentu>2026-12-13T10:00:00+01:00</DataPrzeslaniaDokumentu>
            <DataPrzyjeciaDokumentu>2026-12-13T10:00:01+01:00</DataPrzyjeciaDokumentu>
          </Dokument>
        </Potwierdzenie>
        """;

    [Fact]
    public void ConvertedInvoiceRendersAsHtml()
    {
        var html = HtmlBuilder.GetHtmlFromFaktura(ConversionTests.Convert("pyramid_invoice.xml"));

        Assert.StartsWith("<html", html);
        // The names with Polish diacritics check that non-ASCII text reaches the HTML intact.
        foreach (var text in new[] { "FV/2026/12/001", "Hurtownia Żółw Sp. z o.o.", "5260250274", "Sklep Łąka", "7740001454", "Krzesło biurowe", "Książka", "330" })
            Assert.Contains(text, html);
    }

    [Fact]
    public void KsefDataPutsQrCodeIntoThePage()
    {
        var xml = ConversionTests.Convert("pyramid_invoice.xml").ToXml();
        var visualisation = new XmlVisualisation();
        // Only the KSeF number and the verification link are set, which is enough input for the
        // number and the QR code to appear.
        var ksefData = new KsefInvoiceContainer
        {
            referenceNumber = "5260250274-20261213-4E3B7B723F88-CB",
            VerifyLink = "https://127.0.0.1/client-app/invoice/5260250274/10-12-2026/abc",
        };

        // AttachKsefData adds the container's data to the invoice XML before the transformation,
        // and the stylesheet is loaded from a file path.
        var html = visualisation.XslTransformation(visualisation.AttachKsefData(xml, ksefData), Filename.Path("Xsl/Faktura2025.xsl"));

        Assert.StartsWith("<html", html);
        Assert.Contains("5260250274-20261213-4E3B7B723F88-CB", html);
        // The QR code is embedded in the page as a base64 PNG data URI.
        Assert.Contains("data:image/png;base64,", html);
    }

    [Fact]
    public void UpoRendersAndUnknownRootGivesEmptyString()
    {
        var html = new HtmlBuilder(Upo).generateHtml();

        Assert.StartsWith("<html", html);
        Assert.Contains("5260250274-20261213-4E3B7B723F88-CB", html);
        Assert.Contains("FV/2026/12/001", html);
        // An unrecognised root element gives string.Empty, not an exception.
        Assert.Equal(string.Empty, new HtmlBuilder("<Inny><A>1</A></Inny>").generateHtml());
    }
}
