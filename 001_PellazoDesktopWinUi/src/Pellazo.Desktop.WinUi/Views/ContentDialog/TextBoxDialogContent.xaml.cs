using Microsoft.UI.Xaml.Controls;

namespace Pellazo.Desktop.WinUi.Views.ContentDialog;

/// <summary>
/// Dialog content that lets the user enter a text
/// (data context: <see cref="ViewModels.ContentDialog.TextBoxDialogViewModel"/>).
/// </summary>
public sealed partial class TextBoxDialogContent : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TextBoxDialogContent"/> class.
    /// </summary>
    public TextBoxDialogContent()
    {
        InitializeComponent();
    }
}
