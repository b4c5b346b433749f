namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;

/// <summary>
/// A page for configuring output details.
/// </summary>
public sealed partial class OutputPage
{
    /// <summary>
    /// Gets or sets the <see cref="Models.ViewModels.OutputPageViewModel" /> that represents the configuration settings for
    /// specifying output details.
    /// </summary>
    public Models.ViewModels.OutputPageViewModel ViewModel
    {
        // A DataContext of another type throws InvalidCastException here. A null DataContext
        // returns null.
        get => (Models.ViewModels.OutputPageViewModel)DataContext;
        set => DataContext = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OutputPage" /> class, establishing the ViewModel and registering
    /// event handlers for loading and unloading lifecycle hooks.
    /// </summary>
    /// <param name="viewModel">
    /// The <see cref="Models.ViewModels.OutputPageViewModel" /> that is used by the
    /// <see cref="OutputPage" />.
    /// </param>
    public OutputPage(Models.ViewModels.OutputPageViewModel viewModel)
    {
        InitializeComponent();

        ViewModel = viewModel;

        // The view model is active only while the page is loaded. The lambdas capture the
        // constructor argument, so assigning a different ViewModel later does not change which
        // instance gets toggled.
        Loaded += (_, _) => viewModel.IsActive = true;
        Unloaded += (_, _) => viewModel.IsActive = false;
    }
}
