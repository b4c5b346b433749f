using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.Abstractions;
using Pellazo.Blazor.Models.ViewModels.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Models.ViewModels.Unified;

/// <summary>
/// Represents the unified view model for a badge component.
/// This sealed class extends <see cref="WaBadgeViewModel"/> to provide Web Awesome-specific badge display
/// properties,
/// while implementing <see cref="IUwWaViewModel{TBs,TWa}"/> to provide the ability to convert to a Bootstrap-specific
/// badge view model.
/// </summary>
public sealed class UwBadgeViewModel : WaBadgeViewModel,
    IUwWaViewModel<BsBadgeViewModel, UwBadgeViewModel>
{
    /// <summary>
    /// Gets a Bootstrap-specific view model configured from the properties of this unified view model.
    /// </summary>
    /// <value>
    /// A <see cref="BsBadgeViewModel"/> instance with properties converted to Bootstrap equivalents.
    /// </value>
    public BsBadgeViewModel BsViewModel => CreateBsViewModel();

    /// <inheritdoc />
    public BsBadgeViewModel CreateBsViewModel()
        => new()
        {
            Attention = Attention,
            BackgroundColor = BsBackgroundColor.None,
            Css = Css,
            EndDecorationIcon = EndDecorationIcon,
            HiddenText = HiddenText,
            Id = Id,
            IsVisible = IsVisible,
            Pill = Pill,
            Position = Position,
            StartDecorationIcon = StartDecorationIcon,
            TextBackgroundColor = BsColorConverter.DetermineTextBackgroundColor(Variant),
            TextColor = BsTextColor.None,
        };

    /// <summary>
    /// Gets a Web Awesome-specific view model from this unified view model.
    /// </summary>
    /// <value>
    /// The current <see cref="UwBadgeViewModel"/> instance, which implements <see cref="WaBadgeViewModel"/>.
    /// </value>
    public UwBadgeViewModel WaViewModel => this;
}
