using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;
using Pellazo.Desktop.WinUi.Views;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages;

/// <summary>
/// The base of <see cref="SettingsPage"/>, which shows a <see cref="SettingsPageViewModel"/>.
/// </summary>
public class SettingsPageBase : PageWithViewModelBase<SettingsPageViewModel>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsPageBase"/> class.
    /// </summary>
    /// <param name="viewModel">The view model of the page.</param>
    public SettingsPageBase(SettingsPageViewModel viewModel) : base(viewModel)
    {
    }
}
