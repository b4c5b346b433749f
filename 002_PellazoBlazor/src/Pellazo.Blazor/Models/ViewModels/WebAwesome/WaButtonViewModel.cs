using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Enumerations.WebAwesome;
using Pellazo.Blazor.Models.ViewModels.Common;

namespace Pellazo.Blazor.Models.ViewModels.WebAwesome;

/// <summary>
/// Represents the view model for a Web Awesome button component.
/// This class extends the base <see cref="ButtonViewModel"/> to include Web Awesome-specific appearance and
/// interaction properties.
/// </summary>
public partial class WaButtonViewModel : ButtonViewModel
{
    /// <summary>
    /// Gets or sets the appearance style of the Web Awesome button component when it is enabled.
    /// </summary>
    /// <value>
    /// A <see cref="WaAppearance"/> value that specifies the appearance style of the button.
    /// </value>
    [ObservableProperty]
    public partial WaAppearance Appearance { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the button displays a caret (arrow) indicator.
    /// </summary>
    /// <value>
    /// <c>true</c> if the button displays a caret indicator; otherwise, <c>false</c>, which is the default.
    /// </value>
    [ObservableProperty]
    public partial bool HasCaret { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the button is in a loading state.
    /// </summary>
    /// <value>
    /// <c>true</c> if the button is in a loading state; otherwise, <c>false</c>, which is the default.
    /// </value>
    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    /// <summary>
    /// Gets or sets the variant style of the Web Awesome button component when it is enabled.
    /// </summary>
    /// <value>
    /// A <see cref="WaVariant"/> value that specifies the variant style of the button. Defaults to
    /// <see cref="WaVariant.Neutral"/>.
    /// </value>
    [ObservableProperty]
    public partial WaVariant Variant { get; set; } = WaVariant.Neutral;
}
