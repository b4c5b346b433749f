namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;

/// <summary>
/// A control for displaying a list of <see cref="Models.Configuration.Project"/> objects for creating a new project or selecting an existing one.
/// </summary>
public sealed partial class ProjectsPage
{
    /// <summary>
    /// A <see cref="Models.ViewModels.ProjectsPageViewModel"/> that is used by the <see cref="ProjectsPage"/>.
    /// </summary>
    private readonly Models.ViewModels.ProjectsPageViewModel _viewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectsPage"/> class, establishing the ViewModel, setting the DataContext binding, and rendering the component elements.
    /// </summary>
    /// <param name="viewModel">A <see cref="Models.ViewModels.ProjectsPageViewModel"/> that is used by the <see cref="ProjectsPage"/>.</param>
    public ProjectsPage(Models.ViewModels.ProjectsPageViewModel viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;

        DataContext = viewModel;

        // Loaded can fire again each time the page re-enters the visual tree, so InitializeAsync
        // may run more than once for the same view model.
        Loaded += OnLoaded;
    }

    /// <summary>
    /// A page event handler for when the <see cref="ProjectsPage"/> loads, containing initialization logic.
    /// </summary>
    /// <param name="sender">The sender of the <see cref="RoutedEventArgs"/> payload.  This should always be a <see cref="FrameworkElement"/>.</param>
    /// <param name="e">A <see cref="RoutedEventArgs"/> object containing additional event information.</param>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // This handler is async void, so nothing awaits it. An exception from InitializeAsync is
        // raised on the UI thread's context instead of reaching any caller.
        await _viewModel.InitializeAsync();
    }
}
