/*
 * Main window of a desktop converter that turns a source invoice XML file into a KSeF `Faktura`,
 * previews it as HTML and saves it as XML. A file arrives by drag-and-drop or an open dialog and
 * goes to `ProcessDroppedFile`. That method deserializes it, runs `PyramidConverter` with switches
 * and custom fields taken from `OptionsViewModel`, and stores the result in `Faktura`. It then
 * renders a small WebView2 preview and may auto-save. The edit dialog rewrites annotation flags
 * and corrected-invoice data on the same `Faktura` and refreshes the preview. Options are loaded
 * and merged with embedded template fields in the constructor and written back when the window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using MahApps.Metro.Controls;
using Microsoft.Web.WebView2.Core;
using Pyramid2KsefXml;
using Pyramid2KsefXml.WPF.Dialog;
using Pyramid2KsefXml.WPF.ViewModels;
using Talberix.KSeF;

namespace Pyramid2KsefXml.WPF.Forms
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MetroWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the HTML most recently generated for the embedded WebView2 preview; it is
        /// overwritten on each refresh.
        /// </summary>
        private string _currentHtml;
        /// <summary>
        /// Backing field for `Faktura`; writing it directly skips the `PropertyChanged`
        /// notifications that the property setter raises.
        /// </summary>
        private Faktura _faktura;
        private bool _isProcessing;
        
        /// <summary>
        /// Collects log entries; the constructor binds its `EntryList` to the log list box.
        /// </summary>
        public TraceViewModel TraceViewModel { get; set; }
        public OptionsViewModel OptionsViewModel { get; set; }
        
        /// <summary>
        /// A computed property with no notification of its own, so the `Faktura` setter raises
        /// `IsFakturaLoaded` alongside `Faktura` to keep bindings current.
        /// </summary>
        public bool IsFakturaLoaded => _faktura != null;
        
        public string AppVersion =>
            "Pyramid2KSeF XML Converter - wersja "
            + (System.Reflection.Assembly.GetExecutingAssembly()
                    .GetCustomAttribute<System.Reflection.AssemblyFileVersionAttribute>()?.Version
                ?? System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString()
                ?? "0.0.0.0");        

        public Faktura Faktura
        {
            get => _faktura;
            set
            {
                _faktura = value;
                OnPropertyChanged(nameof(Faktura));
                OnPropertyChanged(nameof(IsFakturaLoaded));
            }
        }

        /// <summary>
        /// Notifies only on an actual change, so setting the same value twice raises no event.
        /// </summary>
        public bool IsProcessing
        {
            get => _isProcessing;
            set
            {
                if (_isProcessing != value)
                {
                    _isProcessing = value;
                    OnPropertyChanged(nameof(IsProcessing));
                }
            }
        }

        /// <summary>
        /// Options must exist before `InitializeComponent` builds the XAML. The list box's
        /// `ItemsSource` is set only after that call, because `logi_ListBox` is created by
        /// `InitializeComponent`.
        /// </summary>
        public MainWindow()
        {
            TraceViewModel = new TraceViewModel
            {
                VerboseMode = Talberix.KSeF.Communication.VerboseMode.VeryVerbose
            };
            
            OptionsViewModel.CreateApplicationFolderIfNecessary();
            var configPath = OptionsViewModel.DefaultConfigFilename();
            // Without a saved config file the window starts from default options; the template
            // merge below then fills in its custom fields.
            if (File.Exists(configPath))
            {
                OptionsViewModel = OptionsViewModel.LoadFromConfigFile(configPath);
            }
            else
            {
                OptionsViewModel = new OptionsViewModel();
            }

            InitializeComponent();
            logi_ListBox.ItemsSource = TraceViewModel.EntryList;
            // Copy internal options_template.xml from assembly resource next to application
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var resourceName = "Pyramid2KsefXml.WPF.options_template.xml";
            // The embedded template is written to the current working directory (or to the temp
            // folder when that is not writable) on every start, overwriting any file of that name there.
            var templatePath = "options_template.xml";
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var sr = new StreamReader(stream))
            {
                var content = sr.ReadToEnd();
                // A failure of the second write into the temp folder is not caught here, so it
                // propagates out of the constructor.
                try
                {
                    File.WriteAllText(templatePath, content);
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                {
                    templatePath = Path.Combine(Path.GetTempPath(), "options_template.xml");
                    File.WriteAllText(templatePath, content);
                }
            }

            // Load the template file and add its missing custom fields to the settings
            var templateOptions = OptionsViewModel.LoadFromConfigFile(templatePath);
            // A null template result or an empty field list simply skips the merge.
            if (templateOptions?.CustomFields != null)
            {
                foreach (var cf in templateOptions.CustomFields)
                {
                    // Matching is by `Path` only, using ordinal string equality, so values the
                    // user already has win. Example: settings hold A=1, template holds A=2 and B=3
                    // → only B=3 is added and A stays 1.
                    if (!OptionsViewModel.CustomFields.Any(x => x.Path == cf.Path))
                    {
                        TraceViewModel.Trace(
                            $"Dodawanie niestandardowego pola KSeF z szablonu: {cf.Path} = {cf.Value}", Talberix.KSeF.Communication.OutputCategory.Information);
                        OptionsViewModel.CustomFields.Add(cf);
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// `CallerMemberName` fills in the calling property's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Only file-drop data is accepted, signalled as a copy; anything else shows the "no drop"
        /// cursor.
        /// </summary>
        private void DropZone_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
                if (sender is System.Windows.Controls.Border border)
                {
                    border.Background = System.Windows.Media.Brushes.LightBlue; // Visual feedback
                }
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }

            e.Handled = true;
        }

        private void DropZone_DragLeave(object sender, DragEventArgs e)
        {
            if (sender is System.Windows.Controls.Border border)
            {
                border.Background = System.Windows.Media.Brushes.LightGray; // Reset background
            }

            e.Handled = true;
        }

        private void DropZone_Drop(object sender, DragEventArgs e)
        {
            if (sender is System.Windows.Controls.Border border)
            {
                border.Background = System.Windows.Media.Brushes.LightGray; // Reset background
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped file is processed; any further files in the same drop are
                // ignored.
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null && files.Length > 0)
                {
                    var file = files.First();
                    DroppedFileTextBlock.Text = "Plik: " + System.IO.Path.GetFileName(file);

                    ProcessDroppedFile(file);
                }
            }

            e.Handled = true;
        }
        
        /// <summary>
        /// An `async void` event handler that does nothing when no invoice, or no `Fa` section, is
        /// loaded.
        /// </summary>
        private async void EditButton_Click(object sender, RoutedEventArgs e)
        {
            if (_faktura?.Fa == null) return;
            
            // The field labels double as keys for the `GetFieldValue*` calls after the dialog
            // closes, so each label must match exactly in both places.
            var dialog = new DialogWindow(
                "Edycja danych faktury", new List<DialogFieldParam>
                {
                    new DialogFieldParam("MPP", typeof(bool))
                        { FieldValue = _faktura.Fa?.Adnotacje.P_18A == TWybor1_2.TWybor1_2P1 },
                    new DialogFieldParam("Odwrotne obciążenie", typeof(bool))
                        { FieldValue = _faktura.Fa?.Adnotacje?.P_18 == TWybor1_2.TWybor1_2P1 },
                    new DialogFieldParam("Metoda kasowa", typeof(bool))
                        { FieldValue = _faktura.Fa?.Adnotacje?.P_16 == TWybor1_2.TWybor1_2P1 },
                    new DialogFieldParam("Samofakturowanie", typeof(bool))
                        { FieldValue = _faktura.Fa?.Adnotacje?.P_17 == TWybor1_2.TWybor1_2P1 },
                    
                    new DialogFieldParam("Faktura korygująca", typeof(Dialog.LabelOnly)),
                    new DialogFieldParam("Numer faktury oryginalnej", typeof(string))
                        { FieldValue = _faktura.Fa?.DaneFaKorygowanej?.FirstOrDefault()?.NrFaKorygowanej },
                    new DialogFieldParam("Data faktury oryginalnej", typeof(DateOnly))
                        { FieldValue = _faktura.Fa?.DaneFaKorygowanej?.FirstOrDefault()?.DataWystFaKorygowanej },
                    new DialogFieldParam("Nr KSeF faktury oryginalnej", typeof(string))
                        { FieldValue = _faktura.Fa?.DaneFaKorygowanej?.FirstOrDefault()?.NrKSeFFaKorygowanej },

                    new DialogFieldParam("Przyczyna korekty", typeof(string))
                        { FieldValue = _faktura.Fa?.PrzyczynaKorekty }
                });
            dialog.Owner = this;
            var result = dialog.ShowDialog();
            if (result == true)
            {
                // Each checkbox maps true to `TWybor1_2P1` and false to `TWybor1_2P2`. An
                // unchecked box therefore always writes P2, whatever value was there before.
                var rev_mpp = dialog.GetFieldValueBool("MPP");
                Faktura.Fa.Adnotacje.P_18A = rev_mpp ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;

                var rev_ob = dialog.GetFieldValueBool("Odwrotne obciążenie");
                Faktura.Fa.Adnotacje.P_18 = rev_ob ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;

                var rev_mchk = dialog.GetFieldValueBool("Metoda kasowa");
                Faktura.Fa.Adnotacje.P_16 = rev_mchk ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;

                var rev_mfkz = dialog.GetFieldValueBool("Samofakturowanie");
                Faktura.Fa.Adnotacje.P_17 = rev_mfkz ? TWybor1_2.TWybor1_2P1 : TWybor1_2.TWybor1_2P2;

                var korygowana_numer = dialog.GetFieldValueStr("Numer faktury oryginalnej");
                var korygowana_nr_ksef = dialog.GetFieldValueStr("Nr KSeF faktury oryginalnej");
                // The date field is read back as text and parsed with `DateTime.Parse` under the
                // current culture; text that cannot be parsed throws from this handler.
                var korygowana_data = dialog.GetFieldValueStr("Data faktury oryginalnej");
                // Corrected-invoice data is replaced only when both the number and the date are
                // filled in; otherwise any existing entries are left as they are.
                if (!string.IsNullOrEmpty(korygowana_numer) && !string.IsNullOrEmpty(korygowana_data))
                {
                    var daneFaKorygowanej = new FakturaFADaneFaKorygowanej
                    {
                        DataWystFaKorygowanej = DateTime.Parse(korygowana_data),
                        NrFaKorygowanej = korygowana_numer,
                    };
                    // Exactly one marker is set: `NrKSeF` when a KSeF number is given, `NrKSeFN`
                    // when it is not.
                    if (!string.IsNullOrEmpty(korygowana_nr_ksef))
                    {
                        daneFaKorygowanej.NrKSeFFaKorygowanej = korygowana_nr_ksef;
                        daneFaKorygowanej.NrKSeF = TWybor1.TWybor1P1;
                    }
                    else
                    {
                        daneFaKorygowanej.NrKSeFN = TWybor1.TWybor1P1;   
                    }
                    
                    // Clearing first leaves the list with exactly the one entry built from the
                    // dialog.
                    if (_faktura.Fa.DaneFaKorygowanej.Any())
                    {
                        _faktura.Fa.DaneFaKorygowanej.Clear();
                    }
                    _faktura.Fa.DaneFaKorygowanej.Add(daneFaKorygowanej);

                    // The `Specified` flag follows the XmlSerializer convention: without it the
                    // corrected-invoice element would be left out of the XML.
                    _faktura.Fa.DaneFaKorygowanejSpecified= true;
                }
                
                var przyczyna_korekty = dialog.GetFieldValueStr("Przyczyna korekty");
                // An empty reason keeps any existing `PrzyczynaKorekty` rather than clearing it.
                if (!string.IsNullOrEmpty(przyczyna_korekty))
                {
                    Faktura.Fa.PrzyczynaKorekty = przyczyna_korekty;
                }
                
                // Re-renders the embedded preview so the edits show at once.
                await ShowInvoicePreviewHtml();
            }
        }

        /// <summary>
        /// An `async void` routine shared by drop and file selection. `IsProcessing` brackets the
        /// whole run. Every exception is caught and written to the log instead of shown, and the
        /// flag is reset on both success and failure.
        /// </summary>
        private async void ProcessDroppedFile(string filePath)
        {
            IsProcessing = true;
            TraceViewModel.Trace("Przetwarzanie pliku: " + Path.GetFileName(filePath), Talberix.KSeF.Communication.OutputCategory.Header, true);
            try
            {
                var serializers = new Talberix.KSeF.Extensions.SerializeDeserialize<Pyramid.PyramidInvoice>();
                var pyramidInvoice = serializers.DeserializeDataFromFile(filePath);
                // Converter switches are copied from the current options at the moment of each
                // conversion.
                var converter = new PyramidConverter(pyramidInvoice)
                {
                    TransformCreditNotesToWasIsForm = OptionsViewModel.TransformCreditNotesToWasIsForm,
                    SkipEmptyInvoiceLines = OptionsViewModel.SkipEmptyInvoiceLines,

                };
                
                // Set custom fields from settings
                if (OptionsViewModel?.CustomFields != null)
                {
                    converter.SetCustomFields(OptionsViewModel.CustomFields);
                }
                
                // Assigning through the property raises the notifications that bound controls use.
                // `Faktura` is set only after deserialization and conversion both succeed, so a
                // later failing file leaves the previous invoice loaded.
                Faktura = converter.ConvertToKsefFaktura();

                TraceViewModel.Trace("Konwersja na format KSeF zakończona", Talberix.KSeF.Communication.OutputCategory.Information);
                TraceViewModel.Trace($"Numer faktury: {Faktura.Fa.P_2}", Talberix.KSeF.Communication.OutputCategory.Information);
                TraceViewModel.Trace($"Data wystawienia: {Faktura.Fa.P_1:yyyy-MM-dd}", Talberix.KSeF.Communication.OutputCategory.Information);
                TraceViewModel.Trace($"Wartość należności: {Faktura.Fa.P_15:F2} {Faktura.Fa.KodWaluty}", Talberix.KSeF.Communication.OutputCategory.Information);

                // Włącz przyciski po pomyślnym przetworzeniu
                PreviewButton.IsEnabled = true;
                SaveButton.IsEnabled = true;

                await ShowInvoicePreviewHtml();
                
                // Automatyczne zapisywanie, jeśli opcja włączona
                var autoSaveEnabled = OptionsViewModel?.AutoSaveConvertedFiles ?? false;
                var autoSavePath = OptionsViewModel?.KsefXmlPath;
                if (autoSaveEnabled && !string.IsNullOrEmpty(autoSavePath))
                {
                    // Save errors get their own catch, so a failed auto-save is logged separately
                    // from conversion errors and does not undo the loaded invoice.
                    try
                    {
                        var fileName = $"{Faktura.InvoiceId()}_KSeF.xml";
                        var fullPath = System.IO.Path.Combine(autoSavePath, fileName);
                        System.IO.File.WriteAllText(fullPath, Faktura.ToIndentXml(), System.Text.Encoding.UTF8);
                        TraceViewModel.Trace($"Plik automatycznie zapisany: {fullPath}", Talberix.KSeF.Communication.OutputCategory.Information);
                    }
                    catch (Exception saveEx)
                    {
                        TraceViewModel.Trace($"Błąd podczas automatycznego zapisywania pliku: {saveEx.Message}", Talberix.KSeF.Communication.OutputCategory.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceViewModel.Trace($"Błąd podczas przetwarzania pliku: {ex.Message}", Talberix.KSeF.Communication.OutputCategory.Error);
            }

            IsProcessing = false;
        }

        /// <summary>
        /// Builds HTML from the indented XML and shows it in the embedded WebView2.
        /// `EnsureCoreWebView2Async` must complete before `NavigateToString` can be used.
        /// `ZoomFactor` 0.1 scales the page to a tenth of its size, and the script hides scrollbars
        /// in that small view.
        /// </summary>
        private async Task ShowInvoicePreviewHtml()
        {
            //Prosta funkcja pozwala na wyświetlenie podglądu faktury w oknie webView.
            if (Faktura == null)
                return;

            HtmlBuilder htmlBuilder = new HtmlBuilder(Faktura.ToIndentXml());
            htmlBuilder.TraceListener = TraceViewModel;
            var html = htmlBuilder.generateHtml();
            _currentHtml = html;
            await webView.EnsureCoreWebView2Async();
            webView.ZoomFactor = 0.1;
            webView.NavigateToString(html);
            await HideScrollbars();
        }

        private async Task HideScrollbars()
        {
            await webView.ExecuteScriptAsync(@"document.body.style.overflow = 'hidden';    ");
        }

        /// <summary>
        /// The full-size preview builds fresh HTML with `GetHtmlFromFaktura` and shows it in a
        /// modal window, rather than reusing `_currentHtml`.
        /// </summary>
        private void PreviewButton_Click(object sender, RoutedEventArgs e)
        {
            if (Faktura != null)
            {
                var html = HtmlBuilder.GetHtmlFromFaktura(Faktura);
                var previewWindow = new InvoicePreview(html) { Owner = this };
                previewWindow.ShowDialog();
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (_faktura == null)
                return;

            // The suggested name follows the same `InvoiceId()` + "_KSeF.xml" pattern as
            // auto-save.
            var saveDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "Pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*",
                DefaultExt = ".xml",
                FileName = _faktura.InvoiceId() + "_KSeF.xml"
            };

            if (saveDialog.ShowDialog() == true)
            {
                var xmlContent = _faktura.ToIndentXml();

                try
                {
                    // `Encoding.UTF8` writes a byte-order mark at the start of the file.
                    System.IO.File.WriteAllText(saveDialog.FileName, xmlContent, System.Text.Encoding.UTF8);
                    TraceViewModel.Trace($"Plik zapisany: {saveDialog.FileName}");
                }
                catch (Exception ex)
                {
                    TraceViewModel.Trace($"Błąd podczas zapisywania pliku: {ex.Message}", Talberix.KSeF.Communication.OutputCategory.Error);
                }
            }
        }

          /// <summary>
          /// Uses the same processing path as a drop, but does not update the dropped-file label.
          /// </summary>
          private void SelectFileButton_Click(object sender, RoutedEventArgs e)
        {
            var openDialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "Pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*",
                DefaultExt = ".xml",
                DefaultDirectory = OptionsViewModel.SrcXmlPath
            };

            // `ShowDialog` returns a nullable bool, so only an explicit true counts as
            // confirmation; cancel and close both skip processing.
            if (openDialog.ShowDialog() == true)
            {
                ProcessDroppedFile(openDialog.FileName);
            }
        }


        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // The editor receives the live options instance rather than a copy made here.
            var settingsWindow = new CustomFieldsEditorWindow(OptionsViewModel);
            settingsWindow.Owner = this;
            settingsWindow.ShowDialog();
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            // Save options on close
            if (OptionsViewModel != null)
            {
                // Options are written to the same default path the constructor reads. The trace
                // entry is added after the window has already closed.
                var filename = OptionsViewModel.DefaultConfigFilename();
                OptionsViewModel.SaveToConfigFile(OptionsViewModel.DefaultConfigFilename());
                TraceViewModel.Trace("Ustawienia zapisane do pliku: " + filename, Talberix.KSeF.Communication.OutputCategory.Information);            }
        }
    }
}
