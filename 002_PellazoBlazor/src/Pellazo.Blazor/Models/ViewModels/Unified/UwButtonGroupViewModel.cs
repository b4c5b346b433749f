using Pellazo.Blazor.Models.ViewModels.Abstractions;
using Pellazo.Blazor.Models.ViewModels.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;

namespace Pellazo.Blazor.Models.ViewModels.Unified;

/// <summary>
/// Represents the unified view model for a button group component.
/// This sealed class extends <see cref="BsButtonGroupViewModel"/> to provide Bootstrap-specific button group
/// properties,
/// while implementing <see cref="IUwBsViewModel{TBs,TWa}"/> to provide the ability to convert to a Web Awesome-specific
/// view model.
/// </summary>
public sealed class UwButtonGroupViewModel : BsButtonGroupViewModel,
    IUwBsViewModel<UwButtonGroupViewModel, WaButtonGroupViewModel>
{
    /// <summary>
    /// Gets a Bootstrap-specific view model from this unified view model.
    /// </summary>
    /// <value>
    /// The current <see cref="UwButtonGroupViewModel" /> instance, which implements
    /// <see cref="BsButtonGroupViewModel" />.
    /// </value>
    public UwButtonGroupViewModel BsViewModel => this;

    /// <summary>
    /// Gets a Web Awesome-specific view model configured from the properties of this unified view model.
    /// </summary>
    /// <value>
    /// A <see cref="WaButtonGroupViewModel"/> instance with properties converted to Web Awesome equivalents.
    /// </value>
    public WaButtonGroupViewModel WaViewModel => CreateWaViewModel();

    /// <inheritdoc />
    public WaButtonGroupViewModel CreateWaViewModel()
        => new()
        {
            Css = Css,
            Id = Id,
            IsVisible = IsVisible,
            Label = Label,
            Orientation = Orientation,
        };
}
