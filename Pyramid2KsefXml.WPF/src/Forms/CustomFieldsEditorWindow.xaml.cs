/*
 * Edits the custom fields of a shared options view model through a data grid bound directly to its
 * CustomFields collection, so Add and Delete change that collection at once. Save only checks that
 * every path is non-blank and unique before closing with a true dialog result. Cancel closes with
 * false but does not undo edits already made to the collection. The two browse handlers write
 * chosen folders straight into the view model's source and output path properties.
 */
using MahApps.Metro.Controls;
using Pyramid2KsefXml.WPF.ViewModels;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System;

namespace Pyramid2KsefXml.WPF.Forms
{
    public partial class CustomFieldsEditorWindow : MetroWindow
    {
        private OptionsViewModel _optionsViewModel;
        public OptionsViewModel OptionsViewModel => _optionsViewModel;
        public CustomFieldsEditorWindow(OptionsViewModel optionsViewModel)
        {
            this._optionsViewModel = optionsViewModel;
            InitializeComponent();
            // The window itself is the binding source, so its OptionsViewModel property is
            // reachable from bindings.
            DataContext = this;
            CustomFieldsDataGrid.ItemsSource = _optionsViewModel.CustomFields;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            _optionsViewModel.CustomFields.Add(new KsefCustomField("Ścieżka", "Wartość") { FieldType = "String" });
            // The new row is taken to be the last item, which holds when Add appends; it is
            // scrolled into view and selected by index Count - 1.
            CustomFieldsDataGrid.ScrollIntoView(_optionsViewModel.CustomFields.Last());
            CustomFieldsDataGrid.SelectedIndex = _optionsViewModel.CustomFields.Count - 1;
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Each row's delete button carries its field in Tag; any other sender or tag is
            // ignored without a prompt.
            if (sender is not Button button) return;
            if (button.Tag is not KsefCustomField field) return;

            var result = MessageBox.Show(
                $"Czy na pewno chcesz usunąć pole '{field.Path}'?",
                "Potwierdzenie usunięcia",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                _optionsViewModel.CustomFields.Remove(field);
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Blank checking runs first, so null or whitespace-only paths never reach the
            // duplicate grouping below.
            var emptyPaths = _optionsViewModel.CustomFields.Where(f => string.IsNullOrWhiteSpace(f.Path)).ToList();
            if (emptyPaths.Any())
            {
                MessageBox.Show("Wszystkie pola muszą mieć wypełniony klucz!", "Błąd walidacji", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Grouping uses default, case-sensitive string equality, so "A" and "a" are not
            // reported as duplicates.
            var duplicatePaths = _optionsViewModel.CustomFields.GroupBy(f => f.Path).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            if (duplicatePaths.Any())
            {
                MessageBox.Show($"Znaleziono zduplikowane klucze: {string.Join(", ", duplicatePaths)}", "Błąd walidacji", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void BrowseSrcXmlPath_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog
            {
                Description = "Wybierz folder z plikami XML Pyramids",
                SelectedPath = _optionsViewModel?.SrcXmlPath ?? string.Empty
            };
            // The path is only written back on OK with a view model present; a missing view model
            // starts the dialog at an empty path.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && _optionsViewModel != null)
            {
                _optionsViewModel.SrcXmlPath = dialog.SelectedPath;
            }
        }

        private void BrowseKsefXmlPath_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog
            {
                Description = "Wybierz folder zapisu plików KSEF",
                SelectedPath = _optionsViewModel?.KsefXmlPath ?? string.Empty
            };
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && _optionsViewModel != null)
            {
                _optionsViewModel.KsefXmlPath = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Returns a new list snapshot, so later changes to the collection do not show up in it.
        /// </summary>
        public List<KsefCustomField> GetCustomFields()
        {
            return _optionsViewModel.CustomFields.ToList();
        }
    }
}
