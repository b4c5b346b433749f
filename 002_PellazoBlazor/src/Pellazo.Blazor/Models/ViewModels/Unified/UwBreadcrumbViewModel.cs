using Pellazo.Blazor.Models.ViewModels.Abstractions;
using Pellazo.Blazor.Models.ViewModels.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;

namespace Pellazo.Blazor.Models.ViewModels.Unified;

/// <summary>
/// Represents the unified view model for a breadcrumb component.
/// This sealed class extends <see cref="BsBreadcrumbViewModel"/> to provide Bootstrap-specific breadcrumb
/// properties,
/// while implementing <see cref="IUwBsViewModel{TBs,TWa}"/> to provide the ability to convert to a Web Awesome-specific
/// view model.
/// </summary>
public sealed class UwBreadcrumbViewModel : BsBreadcrumbViewModel,
    IUwBsViewModel<UwBreadcrumbViewModel, WaBreadcrumbViewModel>
{
    /// <summary>
    /// Gets a Bootstrap-specific view model from this unified view model.
    /// </summary>
    /// <value>
    /// The current <see cref="UwBreadcrumbViewModel"/> instance, which implements
    /// <see cref="BsBreadcrumbViewModel" />.
    /// </value>
    public UwBreadcrumbViewModel BsViewModel => this;

    /// <summary>
    /// Gets a Web Awesome-specific view model configured from the properties of this unified view model.
    /// </summary>
    /// <value>
    /// A <see cref="WaBreadcrumbViewModel" /> instance with properties converted to Web Awesome equivalents.
    /// </value>
    public WaBreadcrumbViewModel WaViewModel => CreateWaViewModel();

    /// <inheritdoc />
    public WaBreadcrumbViewModel CreateWaViewModel()
        => new()
        {
            Css = Css,
            Id = Id,
            IsVisible = IsVisible,
            Label = null,
            Separator = Separator,
        };
}
