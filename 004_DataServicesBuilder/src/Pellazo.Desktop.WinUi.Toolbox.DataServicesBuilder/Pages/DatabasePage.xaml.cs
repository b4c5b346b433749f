namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;

/// <summary>
/// A page for configuring the database to read.
/// </summary>
public sealed partial class DatabasePage
{
    /// <summary>
    /// Gets or sets the <see cref="Models.ViewModels.DatabasePageViewModel" /> that represents the configuration settings for
    /// specifying the database to read.
    /// </summary>
    public Models.ViewModels.DatabasePageViewModel ViewModel
    {
        // The view model lives in DataContext, so the getter throws an InvalidCastException if
        // DataContext is later set to another type.
        get => (Models.ViewModels.DatabasePageViewModel)DataContext;
        set => DataContext = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DatabasePage" /> class, establishing the ViewModel and registering
    /// event handlers for loading and unloading lifecycle hooks.
    /// </summary>
    /// <param name="viewModel">
    /// The <see cref="Models.ViewModels.DatabasePageViewModel" /> that is used by the
    /// <see cref="DatabasePage" />.
    /// </param>
    public DatabasePage(Models.ViewModels.DatabasePageViewModel viewModel)
    {
        InitializeComponent();

        ViewModel = viewModel;

        // IsActive follows the page's presence in the visual tree. ObservableRecipient registers
        // its message handlers when activated and unregisters them when deactivated, so the view
        // model receives no messages while the page is unloaded.
        Loaded += (_, _) => viewModel.IsActive = true;
        Unloaded += (_, _) => viewModel.IsActive = false;
    }
}
