using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Extensions.Bootstrap;
using Pellazo.Blazor.Extensions.Unified;
using Pellazo.Blazor.Models.ViewModels.Common;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Models.ViewModels.Bootstrap;

/// <summary>
/// Represents the view model for a Bootstrap badge component.
/// This class extends the base <see cref="BadgeViewModel"/> with the Bootstrap colours of the badge.
/// </summary>
public partial class BsBadgeViewModel : BadgeViewModel
{
    /// <summary>
    /// Gets or sets the background colour of the badge.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial BsBackgroundColor BackgroundColor { get; set; }

    /// <summary>
    /// Gets or sets the text colour of the badge.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial BsTextColor TextColor { get; set; }

    /// <summary>
    /// Gets or sets the text-and-background colour of the badge; when set, it replaces the other two colours.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial BsTextBackgroundColor TextBackgroundColor { get; set; }

    /// <summary>
    /// Gets the complete, space-separated collection of CSS classes to apply to the component.
    /// </summary>
    /// <remarks>
    /// This includes the badge class, the colour, pill, position and attention classes, and the custom CSS classes.
    /// </remarks>
    public override string FullCssClasses
        => BsCssClassBuilder.Join(
            "badge",
            BsCssClassBuilder.GetCssClasses(TextColor, BackgroundColor, TextBackgroundColor),
            Pill ? "rounded-pill" : null,
            Position.ToCssClass(),
            Attention.ToCssClass(),
            Css);
}
