using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Models.ViewModels.Common;

namespace Pellazo.Blazor.Models.ViewModels.WebAwesome;

/// <summary>
/// Represents the view model for a Web Awesome breadcrumb component.
/// This class extends the base <see cref="BreadcrumbViewModel"/> to include Web Awesome-specific label properties.
/// </summary>
public sealed partial class WaBreadcrumbViewModel : BreadcrumbViewModel
{
    /// <summary>
    /// Gets or sets the label text that describes the navigation purpose of the breadcrumb component.
    /// </summary>
    /// <value>
    /// A string that provides an accessible label for assistive technologies.
    /// </value>
    [ObservableProperty]
    public partial string? Label { get; set; }
}
