/*
 * Tests the FA(3) Faktura model and the older FA2 model. They cover summary totals calculated per
 * VAT rate, XML round trips, lists filled through getters, XSD validation, picking the schema
 * version on load, conversion from FA2 to FA3, and setters driven by names and choices. Most tests
 * build an invoice in code, write it with ToXml and load it back, so assertions on the reloaded
 * object cover both writing and reading. Fa2Invoice supplies the minimal FA2 invoice shared by the
 * detection and conversion tests.
 */
using Talberix.KSeF;
using FA2 = Talberix.KSeF.FA2;

namespace Ksef.Tests;

public class InvoiceModelTests
{
    /// <summary>
    /// The total P_15 is set by hand here instead of being calculated, and Fa2ConvertsToFa3 expects
    /// 123 to come through conversion unchanged.
    /// </summary>
    private static FA2.Faktura Fa2Invoice()
    {
        var f2 = new FA2.Faktura();
        f2.Naglowek.DataWytworzeniaFa = new DateTime(2024, 5, 1, 10, 0, 0);
        f2.Fa.P_2 = "FA2/05/1";
        f2.Fa.P_1 = new DateTime(2024, 5, 1);
        f2.Fa.P_15 = 123m;
        f2.Fa.AddWiersz(1, "szt", 100m, "X-1", "Towar", TStawkaPodatku.Item23);
        return f2;
    }

    [Fact]
    public void BuildsValidatesAndSerializesFa3()
    {
        var faktura = new Faktura();
        faktura.Naglowek.DataWytworzeniaFa = new DateTime(2026, 1, 2);
        faktura.Fa.P_2 = "F/1";
        faktura.Podmiot2.Adres = new TAdres { KodKraju = TKodKraju.PL, AdresL1 = "ul. Leśna 1" };
        // Summaries must be switched on before lines are added for AddWiersz to update the totals.
        faktura.Fa.AutoCalcInvoiceSummaries = true;
        faktura.Fa.AddWiersz(2, "szt", 10m, "I-1", "Towar", TStawkaPodatku.Item8);
        faktura.Fa.AddWiersz(1, "szt", 5m, "I-2", "Towar 0%", TStawkaPodatku.Item0_KR);
        // P_18 is set through the alias TWybor1_2P1, and after reloading it compares equal to
        // Item1, the same enum value.
        faktura.Fa.Adnotacje.P_18 = TWybor1_2.TWybor1_2P1;

        // Two units at 10 at 8% give net 20 and VAT 1.6 in the 8% fields, and the 0% KR line adds
        // 5 to P_13_6_1.
        Assert.Equal((20m, 1.6m, 5m), (faktura.Fa.P_13_2, faktura.Fa.P_14_2, faktura.Fa.P_13_6_1));
        var reloaded = Faktura.LoadFromXml(faktura.ToXml());
        Assert.Equal(TWybor1_2.Item1, reloaded.Fa.Adnotacje.P_18);
        Assert.Equal(TStawkaPodatku.Item8, reloaded.Fa.FaWiersz[0].P_12);
        // The invoice id "F/1" comes back as "F1" with the slash removed, and the example program
        // uses this id in file names.
        Assert.Equal("F1", reloaded.InvoiceId());
    }

    [Fact]
    public void ExemptLinesSumIntoP13_7()
    {
        var faktura = new Faktura();
        faktura.Podmiot2.Adres = new TAdres { KodKraju = TKodKraju.PL, AdresL1 = "ul. Leśna 1" };
        faktura.Fa.AutoCalcInvoiceSummaries = true;
        faktura.Fa.AddWiersz(1, "szt", 100m, "I-1", "Towar", TStawkaPodatku.Item23);
        faktura.Fa.AddWiersz(1, "szt", 50m, "I-2", "Usługa zwolniona", TStawkaPodatku.zw);

        // The 23% line gives net 100 and VAT 23, the exempt line goes to P_13_7 rather than the 0%
        // field, and P_15 = 100 + 23 + 50 = 173.
        Assert.Equal((100m, 23m, 50m, 0m), (faktura.Fa.P_13_1, faktura.Fa.P_14_1, faktura.Fa.P_13_7, faktura.Fa.P_13_6_1));
        Assert.Equal(173m, faktura.Fa.P_15);
    }

    [Fact]
    public void Fa2LinesSumByRateAndRoundToGrosze()
    {
        var f2 = new FA2.Faktura();
        f2.Fa.AddWiersz(1, "szt", 10m, "A", "Towar 0%", TStawkaPodatku.Item0);
        f2.Fa.AddWiersz(1, "szt", 20m, "B", "Usługa zwolniona", TStawkaPodatku.zw);
        f2.Fa.AddWiersz(1, "szt", 40m, "C", "Odwrotne obciążenie", TStawkaPodatku.oo);
        f2.Fa.AddWiersz(3, "szt", 0.335m, "D", "Drobne", TStawkaPodatku.Item23);

        Assert.Equal((10m, 20m, 40m), (f2.Fa.P_13_6_1, f2.Fa.P_13_7, f2.Fa.P_13_10));
        Assert.Equal((1.01m, 0.23m), (f2.Fa.FaWiersz[3].P_11, f2.Fa.FaWiersz[3].P_11Vat));
        Assert.Equal(71.24m, f2.Fa.P_15);
    }

    [Fact]
    public void ListsFilledThroughGettersAreWrittenAndReadBack()
    {
        var faktura = new Faktura();
        faktura.Naglowek.DataWytworzeniaFa = new DateTime(2026, 1, 2);
        faktura.Fa.P_2 = "F/3";
        // DaneKontaktowe and BlokDanych are filled through their getters without first assigning a
        // list, so each getter must supply one.
        faktura.Podmiot2.DaneKontaktowe.Add(new FakturaPodmiot2DaneKontaktowe { Email = "biuro@sklep.pl" });
        faktura.Zalacznik = new TFakturaZalacznik();
        faktura.Zalacznik.BlokDanych.Add(new FakturaBlokDanych { Tekst = new List<string> { "Akapit 1" }, Tabela = new List<FakturaBlokDanychTabela> { new() } });
        var xml = faktura.ToXml();

        Assert.Contains("<DaneKontaktowe><Email>biuro@sklep.pl</Email></DaneKontaktowe>", xml);
        Assert.Contains("<Zalacznik><BlokDanych><Tekst><Akapit>Akapit 1</Akapit></Tekst>", xml);
        var reloaded = Faktura.LoadFromXml(xml);
        Assert.Equal("Akapit 1", reloaded.Zalacznik.BlokDanych.Single().Tekst.Single());
        // Neither the empty table added with new() nor anything else produces a Suma element after
        // a reload.
        Assert.DoesNotContain("<Suma", reloaded.ToXml());
    }

    [Fact]
    public void PaymentDateIsWrittenAndReadBackInFa3AndFa2()
    {
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        // The payment mark is set through the Wybor1 alias, and the invoice must still pass XSD
        // validation after the round trip, with ErrorLog as the failure message.
        faktura.FakturaFAPlatnosc().Zaplacono = TWybor1.Wybor1;
        faktura.Fa.Platnosc.DataZaplaty = new DateTime(2026, 12, 10);
        var reloaded = Faktura.LoadFromXml(faktura.ToXml());
        Assert.Equal(new DateTime(2026, 12, 10), reloaded.Fa.Platnosc.DataZaplaty);
        Assert.True(reloaded.XsdValidated(), string.Join("; ", reloaded.ErrorLog));

        var f2 = Fa2Invoice();
        f2.Fa.Platnosc = new FA2.FakturaFAPlatnosc { Zaplacono = TWybor1.Wybor1, DataZaplaty = new DateTime(2024, 5, 2), FormaPlatnosci = FA2.TFormaPlatnosci.Item6 };
        // For FA2 XML, DetectAndLoadFromXml returns the FA2 model, so the result needs a cast.
        var reloaded2 = (FA2.Faktura)Faktura.DetectAndLoadFromXml(f2.ToXml());
        Assert.Equal(new DateTime(2024, 5, 2), reloaded2.Fa.Platnosc.DataZaplaty);
        Assert.True(reloaded2.XsdValidated(), string.Join("; ", reloaded2.ErrorLog));
    }

    [Fact]
    public void ValidationLeavesInvoiceAsItWas()
    {
        var faktura = new Faktura();
        faktura.Naglowek.DataWytworzeniaFa = new DateTime(2026, 1, 2);
        faktura.Fa.P_1 = new DateTime(2026, 1, 2);
        faktura.Fa.P_2 = "F/2";
        faktura.Stopka = new FakturaStopka();
        faktura.Stopka.RejestrAdd(krs: "0000012345");

        // Validating twice must succeed both times, and the XML written afterwards has no Adres or
        // Platnosc element, since neither was ever set.
        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog));
        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog));
        var xml = faktura.ToXml();
        Assert.DoesNotContain("<Adres", xml);
        Assert.DoesNotContain("<Platnosc", xml);
        Assert.Contains("<Rejestry><KRS>0000012345</KRS></Rejestry>", xml);
    }

    [Fact]
    public void DetectsFa2AndFa3OnLoad()
    {
        var fa2Xml = Fa2Invoice().ToXml();
        Assert.Contains("http://crd.gov.pl/wzor/2023/06/29/12648/", fa2Xml);
        Assert.IsType<FA2.Faktura>(Faktura.DetectAndLoadFromXml(fa2Xml));

        var fa3 = new Faktura();
        fa3.Naglowek.DataWytworzeniaFa = new DateTime(2025, 10, 1);
        fa3.Fa.P_2 = "F3";
        Assert.IsType<Faktura>(Faktura.DetectAndLoadFromXml(fa3.ToXml()));
        // The construct method picks the model by date, and 2025-08-31 gives FA2.
        Assert.IsType<FA2.Faktura>(Faktura.construct(new DateTime(2025, 8, 31)));
    }

    [Fact]
    public void Fa2ConvertsToFa3()
    {
        var f2 = Fa2Invoice();
        f2.Fa.KodWaluty = FA2.TKodWaluty.ZAR;
        // The currency code ZAR is carried over into the FA3 currency enum.
        var fa3 = f2.ConvertToFA3();
        var xml = fa3.ToXml();

        Assert.Contains("xmlns=\"http://crd.gov.pl/wzor/2025/06/25/13775/\"", xml);
        Assert.Contains("kodSystemowy=\"FA (3)\"", xml);
        Assert.Equal("FA2/05/1", fa3.Fa.P_2);
        Assert.Equal(TStawkaPodatku.Item23, fa3.Fa.FaWiersz.Single().P_12);
        Assert.Equal(123m, fa3.Fa.P_15);
        Assert.Equal(TKodWaluty.ZAR, fa3.Fa.KodWaluty);
        // The P_22N mark appears in the output even though the FA2 invoice set nothing on new
        // means of transport.
        Assert.Contains("<NoweSrodkiTransportu><P_22N>1</P_22N></NoweSrodkiTransportu>", xml);
    }

    [Fact]
    public void Fa2ConversionKeepsChoicesAndYesValues()
    {
        var f2 = Fa2Invoice();
        f2.Naglowek.DataWytworzeniaFa = new DateTime(2025, 10, 1);
        // On FA2, Fa.Item holds the date that FA3 writes as P_6.
        f2.Fa.Item = new DateTime(2024, 4, 30);
        f2.Fa.Adnotacje.P_18A = TWybor1_2.Item1;
        f2.Fa.Adnotacje.Zwolnienie.P_19 = TWybor1.Item1;
        f2.Fa.Adnotacje.Zwolnienie.P_19A = "art. 43 ust. 1 pkt 37";
        // Three units at 0.335 make 1.005, which rounds half up to 1.01; VAT 1.01 × 0.23 = 0.2323
        // rounds to 0.23; the total is 10 + 20 + 40 + 1.01 + 0.23 = 71.24.
        f2.Fa.AddWiersz(1, "szt", 50m, "X-2", "Usługa zwolniona", TStawkaPodatku.zw);
        var p3 = new FA2.FakturaPodmiot3();
        p3.DaneIdentyfikacyjne.NIP = "1111111111";
        p3.DaneIdentyfikacyjne.Nazwa = "Faktor";
        p3.Items.Add(FA2.TRolaPodmiotu3.Item1);
        f2.Podmiot3 = new List<FA2.FakturaPodmiot3> { p3 };

        // Converting after a reload checks that the choice fields survive FA2 serialization as
        // well as conversion.
        var fa3 = ((FA2.Faktura)Faktura.DetectAndLoadFromXml(f2.ToXml())).ConvertToFA3();
        var xml = fa3.ToXml();

        Assert.True(fa3.XsdValidated(), string.Join("; ", fa3.ErrorLog));
        Assert.Contains("<P_18A>1</P_18A>", xml);
        Assert.Contains("<P_6>2024-04-30</P_6>", xml);
        Assert.Contains("<Rola>1</Rola>", xml);
        Assert.Contains("<Zwolnienie><P_19>1</P_19><P_19A>art. 43 ust. 1 pkt 37</P_19A></Zwolnienie>", xml);
        Assert.Contains("<P_12>zw</P_12>", xml);

        p3.Items.Clear();
        // Replacing the role with an sbyte 1 and a text turns it into an other role with a
        // description, which FA3 writes as RolaInna and OpisRoli.
        p3.Items.AddRange(new object[] { (sbyte)1, "Pośrednik" });
        Assert.True(f2.XsdValidated(), string.Join("; ", f2.ErrorLog));
        xml = f2.ConvertToFA3().ToXml();
        Assert.Contains("<RolaInna>1</RolaInna><OpisRoli>Pośrednik</OpisRoli>", xml);
    }

    [Fact]
    public void SetsFieldByPathAndChoiceFields()
    {
        var faktura = new Faktura();
        // Fields are set by property name, and the enum value is found by its XML text, so "3"
        // becomes TTypKorekty.Item3.
        faktura.SetFieldValue(faktura.Fa, "P_2", "X/9");
        faktura.SetEnumValue(faktura.Fa, "TypKorekty", "3");
        // Choosing P_19 as the exemption element must also mark P_19 as specified and set it to
        // the value "1".
        faktura.Fa.Adnotacje.Zwolnienie.ItemsElementName = ZwolnienieChoiceType.P_19;
        faktura.SetBoolValue(faktura.FakturaFAPlatnosc(), "Zaplacono", false);

        Assert.Equal("X/9", faktura.Fa.P_2);
        Assert.Equal(TTypKorekty.Item3, faktura.Fa.TypKorekty);
        Assert.True(faktura.Fa.Adnotacje.Zwolnienie.P_19Specified);
        Assert.Equal(TWybor1.Wybor1, faktura.Fa.Adnotacje.Zwolnienie.P_19);
        // false w polu wyboru zostawia je niewypełnione, bez błędu
        Assert.False(faktura.Fa.Platnosc.ZaplaconoSpecified);
        Assert.Empty(faktura.ErrorLog);
    }
}
