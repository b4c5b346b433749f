using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages;

/// <summary>
/// A page that evaluates, applies, builds and publishes the versions of the opened project.
/// </summary>
public sealed partial class RunPage : RunPageBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RunPage"/> class.
    /// </summary>
    /// <param name="viewModel">The view model of the page.</param>
    public RunPage(RunPageViewModel viewModel) : base(viewModel)
    {
        // The base constructor has already received the view model when InitializeComponent builds
        // the content.
        InitializeComponent();
    }
}
