using Microsoft.UI.Xaml;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages;

/// <summary>
/// A page that lists and edits the package sources.
/// </summary>
public sealed partial class PackageSourcesPage
{
    /// <summary>
    /// Gets or sets the <see cref="PackageSourcesPageViewModel"/> shown by the page.
    /// </summary>
    public PackageSourcesPageViewModel ViewModel
    {
        // The cast throws if DataContext was set to anything else.
        get => (PackageSourcesPageViewModel)DataContext;
        set => DataContext = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PackageSourcesPage"/> class.
    /// </summary>
    /// <param name="viewModel">The view model of the page.</param>
    public PackageSourcesPage(PackageSourcesPageViewModel viewModel)
    {
        InitializeComponent();

        ViewModel = viewModel;

        // Loaded fires each time the page enters the visual tree, so the list is reloaded on every
        // visit.
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Loads the package sources when the page is shown.
    /// </summary>
    /// <param name="sender">The page.</param>
    /// <param name="e">The event data.</param>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await ViewModel.InitializeAsync();
    }
}
