using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Models.ViewModels.Abstractions;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Models.ViewModels.WebAwesome;

namespace Pellazo.Razor.Models.ViewModels.Unified;

/// <summary>
/// Unified view model for breadcrumb items, supporting both Bootstrap and Web Awesome implementations.
/// </summary>
public sealed class UwBreadcrumbItemViewModel : BsBreadcrumbItemViewModel, IUwBsViewModel<UwBreadcrumbItemViewModel, WaBreadcrumbItemViewModel>
{
    /// <summary>
    /// Gets the Bootstrap view model.
    /// </summary>
    public new UwBreadcrumbItemViewModel BsViewModel => this;

    /// <summary>
    /// Gets the Web Awesome view model.
    /// </summary>
    public WaBreadcrumbItemViewModel WaViewModel => CreateWaViewModel();

    /// <summary>
    /// Creates a Web Awesome view model based on this unified view model.
    /// </summary>
    /// <returns>A <see cref="WaBreadcrumbItemViewModel"/> instance.</returns>
    public WaBreadcrumbItemViewModel CreateWaViewModel()
    {
        // WaViewModel builds a new copy on every access, while BsViewModel returns this instance.
        // Changes made to the copy do not flow back. The separator icon is left null rather than
        // derived from any Bootstrap value.
        return new()
        {
            Css = Css,
            EndDecorationIcon = EndDecorationIcon,
            Href = Href,
            Id = Id,
            IsVisible = IsVisible,
            Rel = Rel,
            SeparatorIcon = null,
            StartDecorationIcon = StartDecorationIcon,
            Target = Target,
        };
    }
}
