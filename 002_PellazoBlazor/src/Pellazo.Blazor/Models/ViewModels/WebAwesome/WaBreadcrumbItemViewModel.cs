using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Models.ViewModels.Common;

namespace Pellazo.Blazor.Models.ViewModels.WebAwesome;

/// <summary>
/// Represents the display-oriented properties for a breadcrumb item component.
/// </summary>
/// <remarks>
/// This class extends the base breadcrumb item view model by adding properties related to visual presentation,
/// such as icons or styles, used by the <see cref="Components.Wa.BreadcrumbItem" /> component.
/// It is used to configure the appearance and behavior of individual breadcrumb links within a breadcrumb navigation
/// hierarchy.
/// </remarks>
public sealed partial class WaBreadcrumbItemViewModel : BreadcrumbItemViewModel
{
    /// <summary>
    /// Gets or sets the icon to display before this breadcrumb item.
    /// </summary>
    [ObservableProperty]
    public partial string? SeparatorIcon { get; set; }
}
