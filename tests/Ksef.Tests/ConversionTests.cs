/*
 * Converts Pyramid XML files from the Data folder into FA(3) Faktura objects and checks the XML
 * and field values that come out. Every test goes through Convert, which does what the application
 * does for a dropped file: it deserializes the file, lets the test change the parsed invoice, sets
 * the converter's options and custom fields, then converts. The tests check mapping rules such as
 * tax rates and their sums, was/is lines of a credit note, buyer identification from the VAT
 * prefix and values set through custom field paths, and most of them also require XSD validation
 * to pass. BatchSessionTests reuse Convert to build the invoices they send.
 */
using System.Collections.ObjectModel;
using Pyramid2KsefXml;
using Pyramid2KsefXml.Pyramid;
using Talberix.KSeF;
using Talberix.KSeF.Extensions;

namespace Ksef.Tests;

public class ConversionTests
{
    /// <summary>
    /// Was/is form and empty-line skipping are on by default; with no fields given the converter
    /// gets an empty collection. The file name is relative to the Data folder.
    /// </summary>
    internal static Faktura Convert(string file, bool wasIs = true, bool skipEmpty = true, Action<PyramidInvoice> edit = null, params KsefCustomField[] fields)
    {
        // Tak jak MainWindow.ProcessDroppedFile
        var pyramidInvoice = new SerializeDeserialize<PyramidInvoice>().DeserializeDataFromFile(Path.Combine("Data", file));
        // The edit runs before the converter is built, so changes to the parsed invoice, such as
        // removing bank data or adding a party, are what the conversion sees.
        edit?.Invoke(pyramidInvoice);
        var converter = new PyramidConverter(pyramidInvoice)
        {
            TransformCreditNotesToWasIsForm = wasIs,
            SkipEmptyInvoiceLines = skipEmpty,
        };
        converter.SetCustomFields(new ObservableCollection<KsefCustomField>(fields));
        return converter.ConvertToKsefFaktura();
    }

    [Fact]
    public void PyramidFileConvertsToValidFa3Xml()
    {
        var faktura = Convert("pyramid_invoice.xml", fields: new KsefCustomField("Faktura.Naglowek.SystemInfo", "Pyramid2KSeF"));
        var xml = faktura.ToIndentXml();

        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog ?? new List<string>()));
        // The default namespace is the FA(3) schema namespace, which XsdValidated checks against.
        Assert.Contains("xmlns=\"http://crd.gov.pl/wzor/2025/06/25/13775/\"", xml);
        Assert.Contains("<Nazwa>Hurtownia Żółw Sp. z o.o.</Nazwa>", xml);
        Assert.Contains("<NIP>7740001454</NIP>", xml);
        Assert.Contains("<P_2>FV/2026/12/001</P_2>", xml);
        Assert.Contains("<P_1>2026-12-10</P_1>", xml);
        // The gross total 330.00 is the sum of the fields checked in the tax rate test: 200 + 46 +
        // 50 + 4 + 30.
        Assert.Contains("<P_15>330.00</P_15>", xml);
        Assert.Contains("<SystemInfo>Pyramid2KSeF</SystemInfo>", xml);
        Assert.Contains("<NrZamowienia>ZAM-77</NrZamowienia>", xml);
        // InvoiceId drops the separators from the invoice number, so FV/2026/12/001 becomes
        // FV202612001.
        Assert.Equal("FV202612001", faktura.InvoiceId());
    }

    [Fact]
    public void TaxRatesMapToLineRatesAndSummaryFields()
    {
        var fa = Convert("pyramid_invoice.xml").Fa;

        Assert.Equal(new[] { TStawkaPodatku.Item23, TStawkaPodatku.Item8, TStawkaPodatku.Item0_KR }, fa.FaWiersz.Select(w => w.P_12));
        // The taxes follow from the rates: 200 at 23% gives 46, 50 at 8% gives 4, and the 30 of
        // the 0 KR line has no tax and lands in P_13_6_1.
        Assert.Equal((200m, 46m, 50m, 4m, 30m), (fa.P_13_1, fa.P_14_1, fa.P_13_2, fa.P_14_2, fa.P_13_6_1));
        // The enum member Item0_KR is written as the schema's text value "0 KR", not as its C#
        // name.
        Assert.Contains("<P_12>0 KR</P_12>", Convert("pyramid_invoice.xml").ToXml());
    }

    [Fact]
    public void EmptyLinesAreSkippedOnlyWhenAsked()
    {
        // The source file has four lines, and one of them is empty; it is dropped only when
        // skipEmpty is true.
        Assert.Equal(3, Convert("pyramid_invoice.xml", skipEmpty: true).Fa.FaWiersz.Count);
        Assert.Equal(4, Convert("pyramid_invoice.xml", skipEmpty: false).Fa.FaWiersz.Count);
    }

    [Fact]
    public void CreditNoteIsWrittenInWasIsForm()
    {
        var faktura = Convert("pyramid_credit_note.xml");
        var lines = faktura.Fa.FaWiersz;

        Assert.Equal(TRodzajFaktury.KOR, faktura.Fa.RodzajFaktury);
        Assert.Equal("FV/2026/12/001", faktura.Fa.DaneFaKorygowanej.Single().NrFaKorygowanej);
        Assert.Equal(2, lines.Count);
        Assert.True(lines[0].StanPrzedSpecified);
        // In was/is form the note holds the corrected line as it was before, marked StanPrzed,
        // with quantity 1 and price 100, followed by the line after correction with both set to
        // zero. Without that form the note keeps a single line.
        Assert.Equal((1m, 100m), (lines[0].P_8B, lines[0].P_11));
        Assert.False(lines[1].StanPrzedSpecified);
        Assert.Equal((0m, 0m), (lines[1].P_8B, lines[1].P_11));
        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog ?? new List<string>()));

        Assert.Single(Convert("pyramid_credit_note.xml", wasIs: false).Fa.FaWiersz);
    }

    [Fact]
    public void SellerAccountWithoutBankDataValidatesTwiceWithoutChange()
    {
        var faktura = Convert("pyramid_invoice.xml", edit: invoice =>
        {
            var seller = invoice.Ftgs.Single(f => f.Code == "SE");
            seller.BankCode = null;
            seller.BankName = null;
        });
        var xml = faktura.ToXml();

        // Validating twice and comparing the XML before and after checks that validation leaves a
        // seller account without bank code and name unchanged: the account number stays, while the
        // SWIFT and bank name elements are not written.
        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog));
        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog));
        Assert.Equal(xml, faktura.ToXml());
        Assert.Contains("<NrRB>61109010140000071219812874</NrRB>", xml);
        Assert.DoesNotContain("<SWIFT", xml);
        Assert.DoesNotContain("<NazwaBanku", xml);
    }

    [Fact]
    public void ForeignBuyersAreIdentifiedByCountry()
    {
        // The VAT number's letter prefix picks the field. US123456789 goes to KodKraju US with
        // NrID 123456789, while the EU prefix EL goes to KodUE and NrVatUE instead.
        var other = Convert("pyramid_invoice.xml", edit: invoice => invoice.Ftgs.Single(f => f.Code == "BY").VatNo = "US123456789");
        Assert.Equal((TKodKraju.US, "123456789"), (other.Podmiot2.DaneIdentyfikacyjne.KodKraju, other.Podmiot2.DaneIdentyfikacyjne.NrID));
        Assert.True(other.XsdValidated(), string.Join("; ", other.ErrorLog));

        var greek = Convert("pyramid_invoice.xml", edit: invoice => invoice.Ftgs.Single(f => f.Code == "BY").VatNo = "EL123456789");
        Assert.Equal((TKodyKrajowUE.EL, "123456789"), (greek.Podmiot2.DaneIdentyfikacyjne.KodUE, greek.Podmiot2.DaneIdentyfikacyjne.NrVatUE));
    }

    [Fact]
    public void LargeDomesticInvoiceHasSplitPaymentAndConsigneeAsRecipient()
    {
        var xml = Convert("pyramid_invoice.xml", edit: invoice =>
        {
            // Raising the first tax summary's amount to 15000 is what makes the converter set the
            // split payment mark P_18A to 1, as asserted below.
            invoice.SumTaxes[0].Moa125 = 15000m;
            invoice.Ftgs.Add(new PyramidFtg { Code = "CN", Name = "Magazyn", Address1 = "ul. Składowa 3", Address2 = "Kraków", Address3 = "30-002", Address4 = "PL", VatNo = "PL7740001454" });
        }).ToXml();

        Assert.Contains("<P_18A>1</P_18A>", xml);
        // The consignee becomes a third party with Rola 2, and its address is rebuilt: Address1
        // becomes AdresL1, while Address3 and Address2 are joined into AdresL2 as 30-002 Kraków.
        Assert.Contains("<Nazwa>Magazyn</Nazwa></DaneIdentyfikacyjne><Adres><KodKraju>PL</KodKraju><AdresL1>ul. Składowa 3</AdresL1><AdresL2>30-002 Kraków</AdresL2></Adres><Rola>2</Rola>", xml);
    }

    [Fact]
    public void CustomFieldPathsSetValuesAndEnums()
    {
        // Paths start at the Faktura root and take string values, which are converted to the
        // target property's type. "1" for Adnotacje.P_16 becomes TWybor1_2.Wybor1, and TypKorekty
        // is written as 2.
        var faktura = Convert("pyramid_invoice.xml", fields: new[]
        {
            new KsefCustomField("Faktura.Fa.Adnotacje.P_16", "1"),
            new KsefCustomField("Faktura.Fa.TypKorekty", "2"),
            new KsefCustomField("Faktura.Fa.PrzyczynaKorekty", "Zwrot towaru"),
        });
        var xml = faktura.ToXml();

        Assert.Equal(TWybor1_2.Wybor1, faktura.Fa.Adnotacje.P_16);
        Assert.Contains("<P_16>1</P_16>", xml);
        Assert.Contains("<TypKorekty>2</TypKorekty>", xml);
        Assert.Contains("<PrzyczynaKorekty>Zwrot towaru</PrzyczynaKorekty>", xml);
    }
}
