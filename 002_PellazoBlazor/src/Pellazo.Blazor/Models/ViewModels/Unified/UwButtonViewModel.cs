using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Extensions.Bootstrap;
using Pellazo.Blazor.Extensions.WebAwesome;
using Pellazo.Blazor.Models.ViewModels.Abstractions;
using Pellazo.Blazor.Models.ViewModels.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;

namespace Pellazo.Blazor.Models.ViewModels.Unified;

/// <summary>
/// Represents the unified view model for a button component.
/// This sealed class extends <see cref="WaButtonViewModel"/> to provide Web Awesome-specific button display
/// properties,
/// while implementing <see cref="IUwWaViewModel{TBs,TWa}"/> to provide the ability to convert to a Bootstrap-specific
/// view model.
/// </summary>
public sealed class UwButtonViewModel : WaButtonViewModel,
    IUwWaViewModel<BsButtonViewModel, UwButtonViewModel>
{
    /// <summary>
    /// Gets a Bootstrap-specific view model configured from the properties of this unified view model.
    /// </summary>
    /// <value>
    /// A <see cref="BsButtonViewModel"/> instance with properties converted to Bootstrap equivalents.
    /// </value>
    public BsButtonViewModel BsViewModel => CreateBsViewModel();

    /// <inheritdoc />
    public BsButtonViewModel CreateBsViewModel()
        => new()
        {
            Css = Css,
            Element = string.IsNullOrWhiteSpace(Href) ? BsButtonElement.Button : BsButtonElement.Link,
            EndDecorationIcon = EndDecorationIcon,
            Href = Href,
            Id = Id,
            IsDownload = IsDownload,
            IsEnabled = IsEnabled,
            IsOutlined = Appearance.IsOutlined(),
            IsPill = IsPill,
            IsToggle = false,
            IsToggleActive = false,
            IsVisible = IsVisible,
            Name = Name,
            Rel = Rel,
            Size = Size,
            StartDecorationIcon = StartDecorationIcon,
            Target = Target,
            Type = Type,
            Value = Value,
            Variant = Variant.ToBsButtonVariant(),
        };

    /// <summary>
    /// Gets a Web Awesome-specific view model from this unified view model.
    /// </summary>
    /// <value>
    /// The current <see cref="UwButtonViewModel"/> instance, which implements <see cref="WaButtonViewModel"/>.
    /// </value>
    public UwButtonViewModel WaViewModel => this;
}
