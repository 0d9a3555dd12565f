/*
 * Shows the standard open and save dialogs, or a folder browser, set up for one FileType with its
 * title, default extension, filter and starting folder, and returns the path the user chose. The
 * starting folder comes from ValueBefore, which is made absolute first when PathMode is Relative.
 * Failing that, it comes from the options model's LastFileOpened, and failing that, from the
 * executable's folder. After a file is picked, the path is made relative when PathMode is Relative
 * and is written back to LastFileOpened, so it seeds the next dialog. Set FileType, ValueBefore
 * and PathMode before calling either Run method.
 */
using Microsoft.Win32;
using MahApps.Metro.Controls.Dialogs;
using Pyramid2KsefXml.WPF.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using Talberix.KSeF.Extensions;

namespace Pyramid2KsefXml.WPF
{
    public class FileDialogUtils
    {
        private FileType fileType;
        private OptionsViewModel? optionsViewModel;
        /// <summary>
        /// Current value of the field being edited; it decides the dialog's starting folder.
        /// </summary>
        private string? valueBefore;
        private PathMode _pathMode;

        public FileDialogUtils(FileType fileType)
        {
            this.fileType = fileType;
        }

        public FileDialogUtils(FileType fileType, OptionsViewModel optionsViewModel) : this(fileType)
        {
            this.optionsViewModel = optionsViewModel;
        }

        public FileType FileType { get => fileType; set => fileType = value; }
        /// <summary>
        /// Read-only here: it can only be supplied through the two-argument constructor, and it
        /// stays null otherwise.
        /// </summary>
        public OptionsViewModel? OptionsViewModel { get => optionsViewModel; }
        public string? ValueBefore { get => valueBefore; set => valueBefore = value; }
        public PathMode PathMode { get => _pathMode; set => _pathMode = value; }

        public string? RunLoadFileDialog()
        {
            // Starts as an empty string, so a cancelled file dialog returns "" while a cancelled
            // folder dialog returns null.
            string? filename = "";
            // Folder requests return here, so a chosen folder is neither made relative nor
            // recorded in LastFileOpened.
            if (FileType == FileType.Directory)
            {
                return RunFolderChooseDialog();
            }


            var dlg = new Microsoft.Win32.OpenFileDialog();

            dlg.DefaultExt = FileDefaultExtensionByType(); // Default file extension
            dlg.Title = DialogTitleByType();
            dlg.RestoreDirectory = true;

            // An empty result, for example when the path has no parent, leaves the dialog's own
            // default folder in place.
            if (!string.IsNullOrEmpty(InitialDirectoryByType()))
            {
                dlg.InitialDirectory = InitialDirectoryByType();
            }

            dlg.Filter = ExtensionFilterByType();
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;

            if (FileType == FileType.Directory)
            {
                dlg.ValidateNames = false;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.FileName = "Wybór folderu.";
            }

            // Display OpenFileDialog by calling ShowDialog method
            var showDialogResult = dlg.ShowDialog();


            // Get the selected file name
            if (showDialogResult == true)
            {
                if (FileType == FileType.Directory)
                {
                    filename = Path.GetDirectoryName(dlg.FileName);
                }
                else
                {
                    filename = dlg.FileName; // Sciezka bezwzgledna
                }
            }

            // Conversion is skipped for an empty or cancelled result, so "" is returned unchanged.
            if (PathMode == PathMode.Relative && !string.IsNullOrEmpty(filename))
            {
                filename = FilePathExtensions.RelativePath(filename);
            }

            // Records only real choices, so cancelling keeps the previous LastFileOpened for the
            // next dialog.
            if (!string.IsNullOrEmpty(filename) && OptionsViewModel != null)
            {
                OptionsViewModel.LastFileOpened = filename;
            }

            return filename;
        }

        /// <summary>
        /// Mirrors RunLoadFileDialog step for step, but uses a save dialog so the user may name a
        /// file that does not exist yet.
        /// </summary>
        public string? RunSaveFileDialog()
        {
            string? filename = "";
            if (FileType == FileType.Directory)
            {
                return RunFolderChooseDialog();
            }


            var dlg = new Microsoft.Win32.SaveFileDialog();

            dlg.DefaultExt = FileDefaultExtensionByType(); // Default file extension
            dlg.Title = DialogTitleByType();
            dlg.RestoreDirectory = true;

            if (!string.IsNullOrEmpty(InitialDirectoryByType()))
            {
                dlg.InitialDirectory = InitialDirectoryByType();
            }

            dlg.Filter = ExtensionFilterByType();
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;

            if (FileType == FileType.Directory)
            {
                dlg.ValidateNames = false;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.FileName = "Wybór folderu.";
            }

            // Display SaveFileDialog by calling ShowDialog method
            var showDialogResult = dlg.ShowDialog();


            // Get the selected file name
            if (showDialogResult == true)
            {
                if (FileType == FileType.Directory)
                {
                    filename = Path.GetDirectoryName(dlg.FileName);
                }
                else
                {
                    filename = dlg.FileName; // Sciezka bezwzgledna
                }
            }

            if (PathMode == PathMode.Relative && !string.IsNullOrEmpty(filename))
            {
                filename = FilePathExtensions.RelativePath(filename);
            }

            if (!string.IsNullOrEmpty(filename) && OptionsViewModel != null)
            {
                OptionsViewModel.LastFileOpened = filename;
            }

            return filename;
        }

        /// <summary>
        /// Only XmlFile gets a default extension ("xml"); every other type returns an empty string.
        /// </summary>
        private string? FileDefaultExtensionByType()
        {
            string result = "";

            if (FileType == FileType.XmlFile)
            {
                result = "xml";
            }
            return result;
        }

        /// <summary>
        /// Every FileType without its own case, such as PemFile, falls back to the generic prompt.
        /// </summary>
        private string DialogTitleByType()
        {
            string result = "";

            switch ( FileType )
            {
                case FileType.XmlFile: result = "Wskaż plik Xml do wysłania"; break;
                case FileType.XsltFile: result = "Wskaż szablon XSLT"; break;
                case FileType.Directory: result = "Wskaż folder"; break;
                case FileType.Certificate: result = "Wskaż plik podpisu cyfrowego/pieczęci"; break;
                case FileType.Images: result = "Wskaż plik graficzny"; break;
                default: result = "Wskaż plik"; break;
            }
            return result;
        }

        /// <summary>
        /// Example: with ValueBefore "in\\a.xml" and PathMode Relative, the path is first made
        /// absolute and its folder is returned. With ValueBefore empty and LastFileOpened
        /// "C:\\x\\b.xml", the result is "C:\\x". With neither set, the executable's folder is
        /// used.
        /// </summary>
        private string InitialDirectoryByType()
        {

            string? valueInit = valueBefore;

            // Jeżeli ścieżka względna - to na bezwzględną w initial directory
            if (!string.IsNullOrEmpty(valueInit) && PathMode == PathMode.Relative)
            {
                valueInit = FilePathExtensions.AbsolutePath(valueInit);
            }


            // LastFileOpened is used as stored, with no relative-to-absolute step.
            if (string.IsNullOrEmpty(valueInit) )
            {
                if (!string.IsNullOrEmpty(optionsViewModel?.LastFileOpened))
                {
                    valueInit = optionsViewModel.LastFileOpened;
                }
            }

            string result = "";
            if (FileType == FileType.XmlFile)
            {
                // Path.GetDirectoryName gives null for a root path, so "" is substituted in that
                // case.
                result = !string.IsNullOrEmpty(valueInit) ? Path.GetDirectoryName(valueInit)??"" : ApplicationDirectory();
            }
            else
            {
                result = !string.IsNullOrEmpty(valueInit) ? Path.GetDirectoryName(valueInit) ?? "" : ApplicationDirectory();
            }
            return result;
        }

        private string ApplicationDirectory()
        {
            // Folder of the running process's main module, or "" when the module or its file name
            // cannot be obtained.
            return Path.GetDirectoryName(Process.GetCurrentProcess()?.MainModule?.FileName) ?? "";
        }

        /// <summary>
        /// Each filter is a sequence of "label|pattern" pairs joined by "|", and several patterns
        /// for one label are separated by ";".
        /// </summary>
        private string ExtensionFilterByType()
        {
            string result = "";
            switch (FileType)
            {
                case FileType.XmlFile: result = "Pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*"; break;
                case FileType.XsltFile: result = "Pliki XSLT (*.xsl, *.xslt)|*.xsl;*.xslt|Wszystkie pliki (*.*)|*.*"; break;
                case FileType.Certificate: result = "Pliki kluczy (*.pfx,*.p12)|*.pfx;*.p12|Wszystkie pliki (*.*)|*.*"; break;
                case FileType.PemFile: result = "Pliki kluczy publicznych (*.pem|*.pem|Wszystkie pliki (*.*)|*.*"; break;
                case FileType.Images: result = "Pliki graficzne|*.jpg;*.jpeg;*.png;*svg|Wszystkie pliki (*.*)|*.*"; break;
                default: result = "Wszystkie pliki(*.*)|*.*"; break;
            }
            return result;
        }


        private string? RunFolderChooseDialog()
        {
            string? result = null;
            // The using block disposes the Windows Forms dialog. Only an OK result yields a path;
            // any other result returns null.
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = DialogTitleByType();
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    result = dialog.SelectedPath;
                }
            }
            return result;
        }
    }
}
