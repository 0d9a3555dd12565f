// Stand-in for the MahApps.Metro package (not served here): the XAML namespace Pyramid2KsefXml.WPF uses as xmlns:mah.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
