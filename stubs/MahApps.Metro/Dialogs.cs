// Stand-in for the MahApps.Metro.Controls.Dialogs namespace: 002 only imports it (FileDialogUtils.cs), so it holds one empty type.
namespace MahApps.Metro.Controls.Dialogs
{
    internal static class DialogManager
    {
    }
}
