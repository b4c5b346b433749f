/*
 * Fixes the generic page-with-view-model base to the run-page view model, giving a run page a
 * non-generic class to derive from.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;
using Pellazo.Desktop.WinUi.Views;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages;

public class RunPageBase : PageWithViewModelBase<RunPageViewModel>
{
    /// <summary>
    /// Only forwards the supplied view model to the generic base; this class holds no state.
    /// </summary>
    public RunPageBase(RunPageViewModel viewModel) : base(viewModel)
    {
    }
}
