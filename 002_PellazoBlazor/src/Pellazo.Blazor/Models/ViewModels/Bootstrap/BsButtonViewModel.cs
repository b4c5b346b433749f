using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Extensions.Bootstrap;
using Pellazo.Blazor.Models.ViewModels.Common;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Models.ViewModels.Bootstrap;

/// <summary>
/// Represents the view model for a Bootstrap button component.
/// This class extends the base <see cref="ButtonViewModel"/> with the Bootstrap element, variant and toggle state.
/// </summary>
public partial class BsButtonViewModel : ButtonViewModel
{
    /// <summary>
    /// Gets or sets the element the button is rendered as.
    /// </summary>
    [ObservableProperty]
    public partial BsButtonElement Element { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the button is drawn in its outline style.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial bool IsOutlined { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the button toggles between active and inactive.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial bool IsToggle { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether a toggle button is active.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial bool IsToggleActive { get; set; }

    /// <summary>
    /// Gets or sets the Bootstrap variant of the button.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial BsButtonVariant Variant { get; set; } = BsButtonVariant.Primary;

    /// <summary>
    /// Gets the complete, space-separated collection of CSS classes to apply to the component.
    /// </summary>
    /// <remarks>
    /// This includes the button class, the variant, size and pill classes, the active and disabled states, and the custom CSS classes.
    /// </remarks>
    public override string FullCssClasses
        => BsCssClassBuilder.Join(
            "btn",
            Variant.ToCssClass(IsOutlined),
            Size.ToCssClass("btn"),
            IsPill ? "rounded-pill" : null,
            IsToggle && IsToggleActive ? "active" : null,
            Element == BsButtonElement.Link && !IsEnabled ? "disabled" : null,
            Css);
}
