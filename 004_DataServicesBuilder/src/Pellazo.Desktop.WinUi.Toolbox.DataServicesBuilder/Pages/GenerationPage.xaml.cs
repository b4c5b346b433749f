namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;

/// <summary>
/// A page for generating the data services code of the current project.
/// </summary>
public sealed partial class GenerationPage
{
    /// <summary>
    /// Gets or sets the <see cref="Models.ViewModels.GenerationPageViewModel" /> that runs the generation and reports its
    /// progress.
    /// </summary>
    public Models.ViewModels.GenerationPageViewModel ViewModel
    {
        // The view model is kept in DataContext. The cast throws if DataContext is replaced with
        // an object of another type.
        get => (Models.ViewModels.GenerationPageViewModel)DataContext;
        set => DataContext = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GenerationPage" /> class, establishing the ViewModel and registering
    /// event handlers for loading and unloading lifecycle hooks.
    /// </summary>
    /// <param name="viewModel">
    /// The <see cref="Models.ViewModels.GenerationPageViewModel" /> that is used by the
    /// <see cref="GenerationPage" />.
    /// </param>
    public GenerationPage(Models.ViewModels.GenerationPageViewModel viewModel)
    {
        InitializeComponent();

        ViewModel = viewModel;

        // Activation follows Loaded and Unloaded. ObservableRecipient registers its messenger
        // handlers on activation and removes them on deactivation.
        Loaded += (_, _) => viewModel.IsActive = true;
        Unloaded += (_, _) => viewModel.IsActive = false;
    }
}
