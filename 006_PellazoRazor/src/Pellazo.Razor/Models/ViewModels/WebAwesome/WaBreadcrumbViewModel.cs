using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Razor.Models.ViewModels.Common;

namespace Pellazo.Razor.Models.ViewModels.WebAwesome;

/// <summary>
/// A view model for a breadcrumb component.
/// </summary>
/// <seealso cref="BreadcrumbViewModel" />
public sealed partial class WaBreadcrumbViewModel : BreadcrumbViewModel
{
    /// <summary>
    /// Gets or initializes the label for screen readers, like 'navigation'.
    /// </summary>
    /// <value>
    /// The label.
    /// </value>
    [ObservableProperty]
    public partial string Label { get; set; }
}
