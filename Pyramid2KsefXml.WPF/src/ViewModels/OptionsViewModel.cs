/*
 * Holds the converter's user options and raises PropertyChanged for the path and flag properties
 * so bound controls update. It is persisted as XML: LoadFromConfigFile reads it with
 * XmlSerializer, and SaveToConfigFile hands it to the SaveToXMLFile extension. The config folder
 * is a per-user local application data folder under ClickOnce network deployment, and the current
 * working directory otherwise. CustomFields and LastFileOpened are plain auto-properties and raise
 * no notifications.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Interfaces;

namespace Pyramid2KsefXml.WPF.ViewModels
{
    public class OptionsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty collection so that it is never null. Replacing it through the setter
        /// raises no notification.
        /// </summary>
        public ObservableCollection<KsefCustomField> CustomFields { get; set; } = new ObservableCollection<KsefCustomField>();

        /// <summary>
        /// Written by FileDialogUtils after each chosen file and read back to pick the next
        /// dialog's starting folder.
        /// </summary>
        public string? LastFileOpened { get; set; }
        private string? _srcXmlPath;

        public string? SrcXmlPath 
        {
            get { return _srcXmlPath; }
            set
            {
                // Raising only on a real change avoids redundant notifications when a binding
                // writes back the same value.
                if (_srcXmlPath != value)
                {
                    _srcXmlPath = value;
                    OnPropertyChanged(nameof(SrcXmlPath));
                }
            }
        }

        private string? _ksefXmlPath;

        public string? KsefXmlPath
        {
            get { return _ksefXmlPath; }
            set
            {
                if (_ksefXmlPath != value)
                {
                    _ksefXmlPath = value;
                    OnPropertyChanged(nameof(KsefXmlPath));
                }
            }
        }

        private bool _autoSaveConvertedFiles;

        public bool AutoSaveConvertedFiles
        {
            get { return _autoSaveConvertedFiles; }
            set
            {
                if (_autoSaveConvertedFiles != value)
                {
                    _autoSaveConvertedFiles = value;
                    OnPropertyChanged(nameof(AutoSaveConvertedFiles));
                }
            }
        }

        private bool _transformCreditNotesToWasIsForm;

        public bool TransformCreditNotesToWasIsForm
        {
            get { return _transformCreditNotesToWasIsForm; }
            set
            {
                if (_transformCreditNotesToWasIsForm != value)
                {
                    _transformCreditNotesToWasIsForm = value;
                    OnPropertyChanged(nameof(TransformCreditNotesToWasIsForm));

                }
            }
        }

        private bool _skipEmptyInvoiceLines;

        public bool SkipEmptyInvoiceLines
        {
            get { return _skipEmptyInvoiceLines; }
            set
            {
                if (_skipEmptyInvoiceLines != value)
                {
                    _skipEmptyInvoiceLines = value;
                    OnPropertyChanged(nameof(SkipEmptyInvoiceLines));
                }
            }
        }

        /// <summary>
        /// Returns null when the name is empty or the file does not exist. Malformed XML or XML
        /// that does not match the type makes the Load or Deserialize call throw.
        /// </summary>
        public static OptionsViewModel? LoadFromConfigFile( string filename )
        {
            OptionsViewModel? model = null;
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                // The document is parsed and re-serialized to a string before the serializer reads
                // it through a StringReader.
                using (StringReader reader = new StringReader(System.Xml.Linq.XDocument.Load(filename).ToString()))
                {
                    var ser = new System.Xml.Serialization.XmlSerializer(typeof(OptionsViewModel));
                    model = (OptionsViewModel?)ser.Deserialize(reader);
                }
            }
            return model;
        }

        public static string DefaultConfigFilename()
        {
            // Joined with a literal backslash, which assumes Windows path separators.
            return DefaultConfigDirectory()+"\\options.xml";
        }

        public static string DefaultConfigDirectory()
        {
            // Uses the working directory at the moment of the call, so a later change of the
            // current directory moves the config location.
            string? folder = Directory.GetCurrentDirectory();
            if (ClickOnceHelper.ApplicationDeployment.IsNetworkDeployed)
            {
                folder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "ExampleVendor",
                    "Pyramid2KSeFConverter"
                );
            }
            return folder;
        }

        /// <summary>
        /// Should be called before saving, because the ClickOnce folder may not exist yet.
        /// </summary>
        public static void CreateApplicationFolderIfNecessary()
        {
            string folder = DefaultConfigDirectory();
            if(!Directory.Exists(folder)) 
            {
                Directory.CreateDirectory(folder);
            }
        }

        public void SaveToConfigFile( string filename )
        {
            this.SaveToXMLFile( filename );
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A public parameterless constructor is required by XmlSerializer in LoadFromConfigFile.
        /// </summary>
        public OptionsViewModel()
        {
            
        }
    }
}
