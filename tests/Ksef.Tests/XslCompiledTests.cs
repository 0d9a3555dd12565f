/*
 * Renders documents to HTML through Xml2Html, passing a stylesheet type and optional
 * XslTransformationOptions. The tests check an FA(2) invoice built by hand with custom colours and
 * CSS, a UPO rendered without options, and an FA(3) invoice that the Faktura stylesheet type
 * returns as the unchanged input string.
 */
using Talberix.KSeF;
using Talberix.KSeF.XSL;
using FA2 = Talberix.KSeF.FA2;

namespace Ksef.Tests;

public class XslCompiledTests
{
    [Fact]
    public void Fa2InvoiceRendersThroughCompiledStylesheetWithOptions()
    {
        var faktura = new FA2.Faktura();
        faktura.Naglowek.DataWytworzeniaFa = new DateTime(2024, 5, 1, 10, 0, 0);
        faktura.Podmiot1.DaneIdentyfikacyjne = new FA2.TPodmiot1 { NIP = "5260250274", Nazwa = "Sprzedawca FA2 Sp. z o.o." };
        faktura.Podmiot1.Adres = new FA2.TAdres { KodKraju = FA2.TKodKraju.PL, AdresL1 = "ul. Prosta 1" };
        faktura.Podmiot2.DaneIdentyfikacyjne = new FA2.TPodmiot2 { NIP = "7740001454", Nazwa = "Nabywca FA2 S.A." };
        faktura.Podmiot2.Adres = new FA2.TAdres { KodKraju = FA2.TKodKraju.PL, AdresL1 = "ul. Krzywa 2" };
        faktura.Fa.P_2 = "FA2/2024/05/7";
        faktura.Fa.P_1 = new DateTime(2024, 5, 1);
        // One line of 3 pieces at 100 with a 23% rate gives 300 net plus 69 VAT, which is why P_15
        // is set to 369, and the HTML is expected to show it as 369.00.
        faktura.Fa.AddWiersz(3, "szt", 100m, "MLT-01", "Młotek stalowy", TStawkaPodatku.Item23);
        faktura.Fa.P_15 = 369m;
        // Both option values have to appear verbatim in the generated HTML.
        var options = new XslTransformationOptions { AccentsColor = "#9ACD32", CssStyle = ".moja-klasa { color: red; }" };

        var html = XmlVisualisation.Xml2Html(faktura.ToXml(), typeof(Talberix.KSeF.Xsl.Faktura), options);

        Assert.StartsWith("<html", html);
        foreach (var text in new[] { "FA2/2024/05/7", "Sprzedawca FA2 Sp. z o.o.", "5260250274", "Nabywca FA2 S.A.", "Młotek stalowy", "369.00", "#9ACD32", ".moja-klasa" })
            Assert.Contains(text, html);
    }

    [Fact]
    public void UpoRendersAndUnhandledDocumentComesBackUnchanged()
    {
        // With null options the UPO still renders, and the page includes a print-footer element.
        var html = XmlVisualisation.Xml2Html(VisualisationTests.Upo, typeof(Talberix.KSeF.Xsl.UPO), null);

        Assert.StartsWith("<html", html);
        Assert.Contains("5260250274-20261213-4E3B7B723F88-CB", html);
        Assert.Contains("FV/2026/12/001", html);
        Assert.Contains("print-footer", html);

        var fa3 = ConversionTests.Convert("pyramid_invoice.xml").ToXml();
        // An FA(3) document given to the Faktura stylesheet type comes back as exactly the same
        // XML string rather than as HTML.
        Assert.Equal(fa3, XmlVisualisation.Xml2Html(fa3, typeof(Talberix.KSeF.Xsl.Faktura), null));
    }
}
