// Stand-in for MahApps.Metro.Controls.MetroWindow: 002 uses only what it inherits from Window.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
