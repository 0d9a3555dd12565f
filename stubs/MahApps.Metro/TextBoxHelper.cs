// Stand-in for MahApps.Metro.Controls.TextBoxHelper: the two attached properties Pyramid2KsefXml.WPF sets.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public static class TextBoxHelper
    {
        /// <summary>
        /// In this stub nothing reads these values, so no watermark is drawn, unlike MahApps, which
        /// shows it.
        /// </summary>
        public static readonly DependencyProperty UseFloatingWatermarkProperty = DependencyProperty.RegisterAttached(
            "UseFloatingWatermark", typeof(bool), typeof(TextBoxHelper), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.RegisterAttached(
            "Watermark", typeof(string), typeof(TextBoxHelper), new FrameworkPropertyMetadata(string.Empty));

        public static void SetUseFloatingWatermark(DependencyObject obj, bool value) => obj.SetValue(UseFloatingWatermarkProperty, value);

        public static void SetWatermark(DependencyObject obj, string value) => obj.SetValue(WatermarkProperty, value);
    }
}
