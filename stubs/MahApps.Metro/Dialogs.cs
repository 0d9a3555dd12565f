// Stand-in for the MahApps.Metro.Controls.Dialogs namespace: Pyramid2KsefXml.WPF only imports it (FileDialogUtils.cs), so it holds one empty type.
namespace MahApps.Metro.Controls.Dialogs
{
    internal static class DialogManager
    {
    }
}
