using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Models.ViewModels.Abstractions;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Models.ViewModels.WebAwesome;

namespace Pellazo.Razor.Models.ViewModels.Unified;

/// <summary>
/// Unified view model for breadcrumb component, supporting both Bootstrap and Web Awesome implementations.
/// </summary>
public sealed class UwBreadcrumbViewModel : BsBreadcrumbViewModel, IUwBsViewModel<UwBreadcrumbViewModel, WaBreadcrumbViewModel>
{
    /// <summary>
    /// Gets the Bootstrap view model.
    /// </summary>
    public new UwBreadcrumbViewModel BsViewModel => this;

    /// <summary>
    /// Gets the Web Awesome view model.
    /// </summary>
    public WaBreadcrumbViewModel WaViewModel => CreateWaViewModel();

    /// <summary>
    /// Creates a Web Awesome view model based on this unified view model.
    /// </summary>
    /// <returns>A <see cref="WaBreadcrumbViewModel"/> instance.</returns>
    public WaBreadcrumbViewModel CreateWaViewModel()
    {
        // A fresh copy is built on each access, so changes to it are not reflected here. Label is
        // left null, while Separator is carried over unchanged.
        return new()
        {
            Css = Css,
            Id = Id,
            IsVisible = IsVisible,
            Label = null,
            Separator = Separator,
        };
    }
}
