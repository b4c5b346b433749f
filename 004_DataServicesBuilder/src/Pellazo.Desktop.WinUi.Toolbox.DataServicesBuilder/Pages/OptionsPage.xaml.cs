namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;

/// <summary>
/// A page for configuring generation options.
/// </summary>
public sealed partial class OptionsPage
{
    /// <summary>
    /// Gets or sets the <see cref="Models.ViewModels.OptionsPageViewModel" /> that represents the configuration settings for
    /// choosing generation options.
    /// </summary>
    public Models.ViewModels.OptionsPageViewModel ViewModel
    {
        // The view model is kept in DataContext. The getter's cast throws if anything else is
        // assigned there.
        get => (Models.ViewModels.OptionsPageViewModel)DataContext;
        set => DataContext = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OptionsPage" /> class, establishing the ViewModel and registering
    /// event handlers for loading and unloading lifecycle hooks.
    /// </summary>
    /// <param name="viewModel">
    /// The <see cref="Models.ViewModels.OptionsPageViewModel" /> that is used by the
    /// <see cref="OptionsPage" />.
    /// </param>
    public OptionsPage(Models.ViewModels.OptionsPageViewModel viewModel)
    {
        InitializeComponent();

        ViewModel = viewModel;

        // The page's lifetime drives IsActive. Message handlers are registered by
        // ObservableRecipient only while the page is loaded.
        Loaded += (_, _) => viewModel.IsActive = true;
        Unloaded += (_, _) => viewModel.IsActive = false;
    }
}
