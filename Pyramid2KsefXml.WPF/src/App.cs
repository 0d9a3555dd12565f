using System;
using System.Windows;

namespace Pyramid2KsefXml.WPF
{
    /// <summary>
    /// Start programu: aplikacja WPF (Application.Current, potrzebne TraceViewModel) i okno główne
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new Forms.MainWindow());
        }
    }
}
