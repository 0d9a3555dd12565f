using System.Collections.Generic;
using System.Windows.Controls;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Schema;

namespace Pyramid2KsefXml.WPF.Dialog
{
    /// <summary>
    /// Describes one input field of the dialog; only FieldValue and ComboBoxInfoSelected raise
    /// change notifications.
    /// </summary>
    public class DialogFieldParam : System.ComponentModel.INotifyPropertyChanged
    {
        public Type Type { get; set; } = typeof(string);

        public FileType FileType { get; set; } = Pyramid2KsefXml.WPF.FileType.All;

        public DialogFieldParam()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="fieldName">Nazwa pola</param>
        /// <param name="fieldType">Typ pola</param>
        /// <param name="chars">Szerkość pola dla wpisywania</param>
        public DialogFieldParam(string fieldName, Type? fieldType = null, int? chars = null)
            : this()
        {
            FieldName = fieldName;
            // A missing type falls back to string, so Type is never null after this constructor.
            Type = fieldType ?? typeof(string);
            // An explicit width wins; otherwise it is derived from the type, e.g. int gives 10, a
            // DateTime gives 30.
            Chars = chars ?? DefaultChars(Type);
            
        }

        /// <summary>
        /// Nazwa wyświetlana dla pola
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Objaśniający opis pola
        /// </summary>
        public string? Description { get; set; }

        private object? fieldValue;

        /// <summary>
        /// Wartość do wyświetlenia / pobrania w polu
        /// </summary>
        public object? FieldValue
        {
            get
            {
                return fieldValue;
            }
            // Raises the notification on every set, even when the value is unchanged.
            set
            {
                fieldValue = value;
                OnPropertyChanged("FieldValue");
            }
        }

        /// <summary>
        /// Szerokość pola wyświetlanego, jeżeli wyświetlane jest pole tekstowe
        /// Jeżeli null to zostanie nadana wartość domyślna w zależności od typu
        /// </summary>
        public int? Chars { get; set; }

        /// <summary>
        /// Czy pole jest obowiązkowe do podania
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Czy pole jest niedostępne do edycji
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Only int and double get the narrow width of 10; every other type, nullable numbers
        /// included, gets 30.
        /// </summary>
        private int DefaultChars(Type type)
        {
            if (type == typeof(int))
            {
                return 10;
            }
            if (type == typeof(double))
            {
                return 10;
            }
            return 30;
        }

        /// <summary>
        /// Lista wartości do wyboru
        /// </summary>
        public List<ComboBoxInfo>? List { get; set; }

        private ComboBoxInfo? _comboBoxInfoSelected;
        /// <summary>
        /// Wartość wybrana z listy (klucz + opis)
        /// </summary>
        public ComboBoxInfo? ComboBoxInfoSelected
        {
            get { return _comboBoxInfoSelected; }
            set {
                _comboBoxInfoSelected = value;
                OnPropertyChanged("ComboBoxInfoSelected");
            }
        }

        /// <summary>
        /// Set once the dialog builds the control for this field; it raises no change notification.
        /// </summary>
        private Control? _control;
        /// <summary>
        /// Element znajdujący się w oknie dla danej pozycji
        /// </summary>
        public Control? Control
        {
            get { return _control; }
            set { _control = value; }
        }

        /// <summary>
        /// Funkcja wykonywana po wyjściu z TextBoxa
        /// Argument: nowa wartość pola
        /// Funkcja zwrotna: uaktualniona wartość (lub null dla braku zmian)
        /// </summary>
        public AfterValueEntered? AfterValueEntered { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Name defaults to the calling member, though the setters here pass it explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? name = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            // Example: a string field "NIP" holding 123 prints "(String) NIP=123".
            return $"({Type.Name}) {FieldName}={FieldValue}";
        }
    }
}
