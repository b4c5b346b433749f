using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Enumerations.WebAwesome;
using Pellazo.Blazor.Extensions.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.Common;

namespace Pellazo.Blazor.Models.ViewModels.WebAwesome;

/// <summary>
/// Represents the view model for a Web Awesome notification badge component.
/// This class extends the base <see cref="BadgeViewModel"/> to include Web Awesome-specific appearance and variant
/// properties.
/// </summary>
public partial class WaBadgeViewModel : BadgeViewModel
{
    /// <summary>
    /// Gets or sets the appearance style of the Web Awesome badge component.
    /// </summary>
    /// <value>
    /// A <see cref="WaAppearance"/> value that specifies the appearance style of the badge.
    /// </value>
    [ObservableProperty]
    public partial WaAppearance Appearance { get; set; }

    /// <summary>
    /// Gets or sets the variant of the Web Awesome badge component.
    /// </summary>
    /// <value>
    /// A <see cref="WaVariant"/> value that specifies the visual variant of the badge.
    /// </value>
    [ObservableProperty]
    public partial WaVariant Variant { get; set; }

    /// <summary>
    /// Gets the complete, space-separated collection of CSS classes to apply to the component.
    /// </summary>
    /// <remarks>
    /// This includes custom CSS classes and the position class.
    /// </remarks>
    public override string FullCssClasses
        => string.Join(' ', Css, Position.ToCssClass());
}
