/*
 * Hands the page its view model through the DataContext, and keeps that view model active only
 * while the page is loaded.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages
{

   

    public sealed partial class AdvancedPage
    {
        public Models.ViewModels.AdvancedPageViewModel ViewModel
        {
            get => (Models.ViewModels.AdvancedPageViewModel)DataContext;
            set => DataContext = value;
        }

        public AdvancedPage(Models.ViewModels.AdvancedPageViewModel viewModel)
        {
            this.InitializeComponent();

            this.ViewModel = viewModel;

            // The page can be loaded and unloaded more than once, so IsActive may switch on and
            // off repeatedly.
            this.Loaded += (_, _) => viewModel.IsActive = true;
            this.Unloaded += (_, _) => viewModel.IsActive = false;
        }
    }
}
