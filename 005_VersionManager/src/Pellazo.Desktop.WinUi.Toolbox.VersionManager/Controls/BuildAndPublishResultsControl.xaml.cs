/*
 * Code-behind for a results view whose typed ViewModel property simply wraps DataContext, which
 * the constructor sets.
 */
using Microsoft.UI.Xaml.Controls;

using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Controls;
public sealed partial class BuildAndPublishResultsControl : UserControl
{
    public BuildAndPublishResultsViewModel ViewModel
    {
        get => (BuildAndPublishResultsViewModel)DataContext;
        set => DataContext = value;
    }

    public BuildAndPublishResultsControl(BuildAndPublishResultsViewModel viewModel)
    {
        // Set before InitializeComponent, so the XAML content is created with its data context
        // already present.
        ViewModel = viewModel;

        InitializeComponent();
    }
}
