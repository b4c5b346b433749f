using Pellazo.Blazor.Models.ViewModels.Common;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Models.ViewModels.Bootstrap;

/// <summary>
/// Represents the view model for a Bootstrap breadcrumb item component.
/// </summary>
public class BsBreadcrumbItemViewModel : BreadcrumbItemViewModel
{
    /// <summary>
    /// Gets the complete, space-separated collection of CSS classes to apply to the component.
    /// </summary>
    /// <remarks>
    /// This includes the breadcrumb item class, the active class of an item without a link, and the custom CSS classes.
    /// </remarks>
    public override string FullCssClasses
        => BsCssClassBuilder.Join(
            "breadcrumb-item",
            string.IsNullOrWhiteSpace(Href) ? "active" : null,
            Css);
}
