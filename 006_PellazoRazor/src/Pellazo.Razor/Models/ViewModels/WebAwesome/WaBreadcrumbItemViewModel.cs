using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Enumerations.WebAwesome;
using Pellazo.Razor.Models.ViewModels.Common;

namespace Pellazo.Razor.Models.ViewModels.WebAwesome;

/// <summary>
/// A view model for individual breadcrumb items.
/// </summary>
/// <seealso cref="BreadcrumbItemViewModel" />
public sealed partial class WaBreadcrumbItemViewModel : BreadcrumbItemViewModel
{
    /// <summary>
    /// Gets or sets the separator icon.
    /// </summary>
    /// <value>
    /// The separator icon.
    /// </value>
    [ObservableProperty]
    public partial string SeparatorIcon { get; set; }
}
