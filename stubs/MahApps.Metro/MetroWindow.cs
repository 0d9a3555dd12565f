// Stand-in for MahApps.Metro.Controls.MetroWindow: Pyramid2KsefXml.WPF uses only what it inherits from Window.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
