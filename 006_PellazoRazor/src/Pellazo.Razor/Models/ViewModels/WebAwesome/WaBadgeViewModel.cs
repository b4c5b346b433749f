using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Razor.Enumerations.WebAwesome;
using Pellazo.Razor.Extensions.Bootstrap;
using Pellazo.Razor.Models.ViewModels.Common;

namespace Pellazo.Razor.Models.ViewModels.WebAwesome;

/// <summary>
/// A view model for a badge component.
/// </summary>
public partial class WaBadgeViewModel : BadgeViewModel
{
    /// <summary>
    /// Gets or initializes the badge appearance.
    /// </summary>
    /// <value>
    /// The appearance.
    /// </value>
    [ObservableProperty]
    public partial WaAppearance Appearance { get; set; }

    /// <summary>
    /// Gets or initializes the badge variant.
    /// </summary>
    /// <remarks>
    /// Is also used for determining the background and text color when creating a Bootstrap view model using <see cref="UwBadgeViewModel.CreateBsViewModel"/>.
    /// </remarks>
    /// <value>
    /// The variant.
    /// </value>
    [ObservableProperty]
    public partial WaVariant Variant { get; set; }

    /// <summary>
    /// Gets the full CSS classes, a concatenation of <see cref="BadgeViewModel.Css"/> and <see cref="BsPositionViewModel.Position"/>.
    /// </summary>
    /// <value>
    /// The full CSS classes or null if neither value is set.
    /// </value>
    public override string? FullCssClasses => string.Join(' ', [Css, Position.ToCssClass()]);
}
