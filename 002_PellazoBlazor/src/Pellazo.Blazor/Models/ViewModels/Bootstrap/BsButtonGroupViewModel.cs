using Pellazo.Blazor.Enumerations.Common;
using Pellazo.Blazor.Models.ViewModels.Common;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Models.ViewModels.Bootstrap;

/// <summary>
/// Represents the view model for a Bootstrap button group component.
/// </summary>
public class BsButtonGroupViewModel : ButtonGroupViewModel
{
    /// <summary>
    /// Gets the complete, space-separated collection of CSS classes to apply to the component.
    /// </summary>
    /// <remarks>
    /// This includes the horizontal or vertical button group class and the custom CSS classes.
    /// </remarks>
    public override string FullCssClasses
        => BsCssClassBuilder.Join(
            Orientation == Orientation.Vertical ? "btn-group-vertical" : "btn-group",
            Css);
}
