using Pellazo.Blazor.Models.ViewModels.Abstractions;
using Pellazo.Blazor.Models.ViewModels.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;

namespace Pellazo.Blazor.Models.ViewModels.Unified;

/// <summary>
/// Represents the unified view model for a breadcrumb item component.
/// This sealed class extends <see cref="BsBreadcrumbItemViewModel"/> to provide Bootstrap-specific breadcrumb
/// item properties,
/// while implementing <see cref="IUwBsViewModel{TBs,TWa}"/> to provide the ability to convert to a Web Awesome-specific
/// view model.
/// </summary>
public sealed class UwBreadcrumbItemViewModel : BsBreadcrumbItemViewModel,
    IUwBsViewModel<UwBreadcrumbItemViewModel, WaBreadcrumbItemViewModel>
{
    /// <summary>
    /// Gets a Bootstrap-specific view model from this unified view model.
    /// </summary>
    /// <value>
    /// The current <see cref="UwBreadcrumbItemViewModel"/> instance, which implements <see cref="BsBreadcrumbItemViewModel" />.
    /// </value>
    public UwBreadcrumbItemViewModel BsViewModel => this;

    /// <summary>
    /// Gets a Web Awesome-specific view model configured from the properties of this unified view model.
    /// </summary>
    /// <value>
    /// A <see cref="WaBreadcrumbItemViewModel"/> instance with properties converted to Web Awesome equivalents.
    /// </value>
    public WaBreadcrumbItemViewModel WaViewModel => CreateWaViewModel();

    /// <inheritdoc />
    public WaBreadcrumbItemViewModel CreateWaViewModel()
        => new()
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
