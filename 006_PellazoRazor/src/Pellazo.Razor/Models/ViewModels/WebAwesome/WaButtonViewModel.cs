using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Razor.Enumerations.WebAwesome;
using Pellazo.Razor.Models.ViewModels.Common;

namespace Pellazo.Razor.Models.ViewModels.WebAwesome;

/// <summary>
/// A view model for a button component.
/// </summary>
public partial class WaButtonViewModel : ButtonViewModel
{
    /// <summary>
    /// Gets or initializes the button appearance.
    /// </summary>
    /// <value>
    /// The appearance.
    /// </value>
    [ObservableProperty]
    public partial WaAppearance Appearance { get; set; }

    /// <summary>
    /// Gets or initializes a value indicating whether to display a caret icon on the right-side side of the button.
    /// </summary>
    /// <value>
    ///   <c>true</c> if to display a caret icon on the right-side side of the button; otherwise, <c>false</c>.
    /// </value>
    [ObservableProperty]
    public partial bool HasCaret { get; set; }

    /// <summary>
    /// Gets or initializes a value indicating whether the button is in a loading state.
    /// </summary>
    /// <value>
    ///   <c>true</c> if the button is in a loading state; otherwise, <c>false</c>.
    /// </value>
    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    /// <summary>
    /// Gets or initializes the button variant.
    /// </summary>
    /// <value>
    /// The variant.
    /// </value>
    [ObservableProperty]
    public partial WaVariant Variant { get; set; } = WaVariant.Neutral;
}
