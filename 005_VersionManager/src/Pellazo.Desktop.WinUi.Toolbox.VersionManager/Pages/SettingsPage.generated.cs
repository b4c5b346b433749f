/*
 * Builds the settings page by passing its view model to the base page constructor, then loading
 * the page's markup content.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages
{
    /// <summary>
    /// SettingsPage
    /// </summary>
    public sealed partial class SettingsPage : global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages.SettingsPageBase
    {
        /// <summary>
        /// SettingsPage
        /// </summary>
        public SettingsPage(global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels.SettingsPageViewModel viewModel) : base(viewModel)
        {
            // Runs only after the base constructor has finished with the view model.
            this.InitializeComponent();
        }
    }
}
