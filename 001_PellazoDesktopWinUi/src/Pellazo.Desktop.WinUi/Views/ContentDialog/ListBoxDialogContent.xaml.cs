using Microsoft.UI.Xaml.Controls;

namespace Pellazo.Desktop.WinUi.Views.ContentDialog;

/// <summary>
/// Dialog content that lets the user pick one item of a list
/// (data context: <see cref="ViewModels.ContentDialog.ListBoxDialogViewModel{TKey, TValue}"/>).
/// </summary>
public sealed partial class ListBoxDialogContent : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ListBoxDialogContent"/> class.
    /// </summary>
    public ListBoxDialogContent()
    {
        InitializeComponent();
    }
}
