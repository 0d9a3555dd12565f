/*
 * Repeats the steps of the Pyramid2KsefXml.WPF program without WPF. These are startup option
 * loading with template merging, conversion with auto-save, the edit dialog's correction data,
 * saving under the invoice id, and options round-tripping through the config file. StartOptions
 * and ProcessFile call the library methods in the order the MainWindow handlers use, so the
 * assertions describe what the program gets from the library. Each test works in its own
 * GUID-named folder under ProgramTests in the current directory.
 */
using System.Collections.ObjectModel;
using System.Text;
using Pyramid2KsefXml;
using Pyramid2KsefXml.WPF.ViewModels;
using Talberix.KSeF;

namespace Ksef.Tests;

/// <summary>
/// Zadania programu Pyramid2KsefXml.WPF (WPF nie działa tutaj): jego kod bez WPF i wywołania bibliotek w kolejności handlerów MainWindow
/// </summary>
public class ProgramTests
{
    /// <summary>
    /// Relative to the test working directory. W1 shows that the template holds a single custom
    /// field, SystemInfo.
    /// </summary>
    private static readonly string Template = Path.Combine("Data", "options_template.xml");

    private static string TempDir()
    {
        // A relative path, so folders are created under the current directory, which W1 shows is
        // also DefaultConfigDirectory.
        var dir = Path.Combine("ProgramTests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // Tak jak konstruktor MainWindow: pola szablonu dodawane po Path, bez nadpisywania ustawień użytkownika
    private static OptionsViewModel StartOptions(string configPath)
    {
        // A missing config file gives defaults. A template field is added only when no user field
        // has its Path, so user values win and come first, followed by any new template fields.
        var options = File.Exists(configPath) ? OptionsViewModel.LoadFromConfigFile(configPath) : new OptionsViewModel();
        var templateOptions = OptionsViewModel.LoadFromConfigFile(Template);
        foreach (var cf in templateOptions.CustomFields)
        {
            if (!options.CustomFields.Any(x => x.Path == cf.Path))
                options.CustomFields.Add(cf);
        }
        return options;
    }

    // Tak jak MainWindow.ProcessDroppedFile: konwersja z ustawieniami, potem zapis automatyczny
    private static Faktura ProcessFile(string file, OptionsViewModel options)
    {
        // Conversion switches and custom fields come straight from the options. The file is
        // written only when auto-save is on and a target folder is set, as InvoiceId()_KSeF.xml
        // with indented XML in UTF-8.
        var faktura = ConversionTests.Convert(file, options.TransformCreditNotesToWasIsForm, options.SkipEmptyInvoiceLines, fields: options.CustomFields.ToArray());
        if (options.AutoSaveConvertedFiles && !string.IsNullOrEmpty(options.KsefXmlPath))
            File.WriteAllText(Path.Combine(options.KsefXmlPath, $"{faktura.InvoiceId()}_KSeF.xml"), faktura.ToIndentXml(), Encoding.UTF8);
        return faktura;
    }

    [Fact]
    public void W1_StartLoadsOptionsAndMergesTemplateFields()
    {
        var dir = TempDir();
        Assert.Equal(Directory.GetCurrentDirectory(), OptionsViewModel.DefaultConfigDirectory());

        var fresh = StartOptions(Path.Combine(dir, "options.xml"));
        // With no user file, the template supplies SystemInfo with its default value.
        Assert.Equal(("Faktura.Naglowek.SystemInfo", "Pyramid2KSeF"), (fresh.CustomFields.Single().Path, fresh.CustomFields.Single().Value));

        var user = new OptionsViewModel();
        user.CustomFields.Add(new KsefCustomField("Faktura.Naglowek.SystemInfo", "Mój ERP"));
        user.CustomFields.Add(new KsefCustomField("Faktura.Fa.Adnotacje.P_16", "1"));
        user.SaveToConfigFile(Path.Combine(dir, "options.xml"));
        var merged = StartOptions(Path.Combine(dir, "options.xml"));
        // The saved SystemInfo value survives the merge and P_16 keeps its place. The template
        // adds nothing because its path is already present.
        Assert.Equal(new[] { "Mój ERP", "1" }, merged.CustomFields.Select(f => f.Value));
    }

    [Fact]
    public void W2_ConvertsWithUserSettingsAndAutoSaves()
    {
        var options = StartOptions(Path.Combine(TempDir(), "options.xml"));
        options.CustomFields.Add(new KsefCustomField("Faktura.Fa.Adnotacje.P_16", "1"));
        options.TransformCreditNotesToWasIsForm = true;
        options.SkipEmptyInvoiceLines = true;
        options.AutoSaveConvertedFiles = true;
        options.KsefXmlPath = TempDir();

        // With both switches on, the sample invoice keeps 3 of its 4 lines and the credit note
        // converts to 2 lines. With both off they give 4 and 1. InvoiceId drops the slashes of
        // P_2, so this invoice saves as FV202612001_KSeF.xml.
        var faktura = ProcessFile("pyramid_invoice.xml", options);
        Assert.Equal(3, faktura.Fa.FaWiersz.Count);
        Assert.Equal(TWybor1_2.TWybor1_2P1, faktura.Fa.Adnotacje.P_16);
        var saved = File.ReadAllText(Path.Combine(options.KsefXmlPath, "FV202612001_KSeF.xml"));
        Assert.Equal(faktura.ToIndentXml(), saved);
        Assert.Contains("<SystemInfo>Pyramid2KSeF</SystemInfo>", saved);
        Assert.Equal("FV/2026/12/001", Faktura.LoadFromXml(saved).Fa.P_2);

        var creditNote = ProcessFile("pyramid_credit_note.xml", options);
        Assert.Equal(2, creditNote.Fa.FaWiersz.Count);
        Assert.True(File.Exists(Path.Combine(options.KsefXmlPath, creditNote.InvoiceId() + "_KSeF.xml")));

        options.SkipEmptyInvoiceLines = false;
        options.TransformCreditNotesToWasIsForm = false;
        Assert.Equal(4, ProcessFile("pyramid_invoice.xml", options).Fa.FaWiersz.Count);
        Assert.Single(ProcessFile("pyramid_credit_note.xml", options).Fa.FaWiersz);
    }

    [Fact]
    public void W4_EditOkWritesFlagsAndCorrectionData()
    {
        var faktura = ConversionTests.Convert("pyramid_credit_note.xml");
        // Tak jak EditButton_Click po OK (wartości z okna: bool i tekst)
        bool rev_mpp = true, rev_ob = false, rev_mchk = true, rev_mfkz = false;
        var korygowana_numer = "FV/2026/12/001";
        var korygowana_nr_ksef = "7740001454-20261210-0123456789AB-CD";
        // The date goes through ToString and DateTime.Parse in the current culture, the same way
        // text from the dialog would.
        var korygowana_data = new DateTime(2026, 12, 10).ToString();
        var przyczyna_korekty = "Zwrot towaru";

        // Each checkbox maps true to TWybor1_2P1 and false to TWybor1_2P2. The assertions below
        // expect these to read back as Item1 and Item2 after reload.
        faktura.Fa.Adnotacje.P_18A = rev_mpp ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;
        faktura.Fa.Adnotacje.P_18 = rev_ob ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;
        faktura.Fa.Adnotacje.P_16 = rev_mchk ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;
        faktura.Fa.Adnotacje.P_17 = rev_mfkz ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;
        var daneFaKorygowanej = new FakturaFADaneFaKorygowanej
        {
            DataWystFaKorygowanej = DateTime.Parse(korygowana_data),
            NrFaKorygowanej = korygowana_numer,
            NrKSeFFaKorygowanej = korygowana_nr_ksef,
            NrKSeF = TWybor1.TWybor1P1,
        };
        // Correction data already on the credit note is replaced, not appended. The Specified flag
        // is set so the list is serialised.
        faktura.Fa.DaneFaKorygowanej.Clear();
        faktura.Fa.DaneFaKorygowanej.Add(daneFaKorygowanej);
        faktura.Fa.DaneFaKorygowanejSpecified = true;
        faktura.Fa.PrzyczynaKorekty = przyczyna_korekty;

        var reloaded = Faktura.LoadFromXml(faktura.ToIndentXml());
        Assert.Equal((TWybor1_2.Item1, TWybor1_2.Item2, TWybor1_2.Item1, TWybor1_2.Item2),
            (reloaded.Fa.Adnotacje.P_18A, reloaded.Fa.Adnotacje.P_18, reloaded.Fa.Adnotacje.P_16, reloaded.Fa.Adnotacje.P_17));
        var dane = reloaded.Fa.DaneFaKorygowanej.Single();
        Assert.Equal((new DateTime(2026, 12, 10), korygowana_nr_ksef, TWybor1.Item1), (dane.DataWystFaKorygowanej, dane.NrKSeFFaKorygowanej, dane.NrKSeF));
        Assert.Equal("Zwrot towaru", reloaded.Fa.PrzyczynaKorekty);
        // Validation runs on the edited object. ErrorLog may be null, so the failure message falls
        // back to an empty list.
        Assert.True(faktura.XsdValidated(), string.Join("; ", faktura.ErrorLog ?? new List<string>()));
    }

    [Fact]
    public void W5_SavesKsefXmlUnderInvoiceId()
    {
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        // Tak jak SaveButton_Click (nazwa proponowana w oknie zapisu)
        var fileName = Path.Combine(TempDir(), faktura.InvoiceId() + "_KSeF.xml");
        File.WriteAllText(fileName, faktura.ToIndentXml(), Encoding.UTF8);

        Assert.EndsWith("FV202612001_KSeF.xml", fileName);
        var reloaded = Faktura.LoadFromXmlFile(fileName);
        Assert.Equal((faktura.Fa.P_2, faktura.Fa.P_15), (reloaded.Fa.P_2, reloaded.Fa.P_15));
        Assert.True(reloaded.XsdValidated(), string.Join("; ", reloaded.ErrorLog ?? new List<string>()));
    }

    [Fact]
    public void W6_OptionsRoundTripThroughConfigFile()
    {
        // The Windows-style paths are only stored and compared as text, so nothing touches those
        // folders.
        var options = new OptionsViewModel
        {
            SrcXmlPath = "C:\\Pyramid\\eksport",
            KsefXmlPath = "C:\\KSeF",
            AutoSaveConvertedFiles = true,
            TransformCreditNotesToWasIsForm = true,
            SkipEmptyInvoiceLines = true,
            LastFileOpened = "faktura.xml",
            CustomFields = new ObservableCollection<KsefCustomField>
            {
                new KsefCustomField("Faktura.Naglowek.SystemInfo", "Pyramid2KSeF"),
                new KsefCustomField("Faktura.Fa.TypKorekty", 2),
            },
        };
        var file = Path.Combine(TempDir(), "options.xml");
        options.SaveToConfigFile(file);
        var loaded = OptionsViewModel.LoadFromConfigFile(file);

        Assert.Equal((options.SrcXmlPath, options.KsefXmlPath, true, true, true, "faktura.xml"),
            (loaded.SrcXmlPath, loaded.KsefXmlPath, loaded.AutoSaveConvertedFiles, loaded.TransformCreditNotesToWasIsForm, loaded.SkipEmptyInvoiceLines, loaded.LastFileOpened));
        Assert.Equal(options.CustomFields.Select(f => (f.Path, f.Value, f.FieldType)), loaded.CustomFields.Select(f => (f.Path, f.Value, f.FieldType)));
        // The integer custom field keeps the type name Int32 through save and load, so typed
        // values come back typed, not as plain strings.
        Assert.Equal("Int32", loaded.CustomFields[1].FieldType);
    }
}
