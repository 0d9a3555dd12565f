/*
 * Shows invoice HTML in a WebView2 control once the window has loaded.
 */
using System;
using System.Windows;
using MahApps.Metro.Controls;
using Microsoft.Web.WebView2.Core;

namespace Pyramid2KsefXml.WPF.Forms;

public partial class InvoicePreview : MetroWindow
{
    private string _html;

    public InvoicePreview(string html)
    {
        _html = html;
        InitializeComponent();
        Loaded += InvoicePreview_Loaded;
    }

    private async void InvoicePreview_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // The core must be initialized before NavigateToString; any failure here is shown in a
            // message box instead of propagating.
            await webView.EnsureCoreWebView2Async();            
            webView.NavigateToString(_html);
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Błąd podczas ładowania podglądu faktury: {ex.Message}", "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
} 
