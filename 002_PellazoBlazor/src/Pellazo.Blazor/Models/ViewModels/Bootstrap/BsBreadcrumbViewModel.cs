using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Models.ViewModels.Common;

namespace Pellazo.Blazor.Models.ViewModels.Bootstrap;

/// <summary>
/// Represents the view model for a Bootstrap breadcrumb component.
/// This class extends the base <see cref="BreadcrumbViewModel"/> with the inline styles of the breadcrumb.
/// </summary>
public partial class BsBreadcrumbViewModel : BreadcrumbViewModel
{
    /// <summary>
    /// Gets or sets the inline styles of the breadcrumb, e.g. <c>--bs-breadcrumb-divider</c>.
    /// </summary>
    [ObservableProperty]
    public partial string? Styles { get; set; }
}
