// Stand-in for MahApps.Metro.Controls.DateTimePicker and TimePickerFormat: only the members Pyramid2KsefXml.WPF uses.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
    public enum TimePickerFormat
    {
        Long,
        Short
    }

    public class DateTimePicker : Control
    {
        public static readonly DependencyProperty SelectedDateTimeProperty = DependencyProperty.Register(
            nameof(SelectedDateTime), typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public DateTime? SelectedDateTime
        {
            get => (DateTime?)GetValue(SelectedDateTimeProperty);
            set => SetValue(SelectedDateTimeProperty, value);
        }

        /// <summary>
        /// In this stub these are plain properties, while MahApps registers them as dependency
        /// properties, so a binding to them fails here.
        /// </summary>
        public DatePickerFormat SelectedDateFormat { get; set; }

        public TimePickerFormat SelectedTimeFormat { get; set; }

        public CultureInfo Culture { get; set; }

        public bool IsDropDownOpen { get; set; }
    }
}
