using Microsoft.AspNetCore.Components;
using Pellazo.Blazor.Enumerations.Unified;
using Pellazo.Blazor.Models.Common;
using Pellazo.Blazor.Extensions.Unified;

namespace Pellazo.Blazor.Utils.Unified;

/// <summary>
/// Provides utility methods for rendering common UI elements in Blazor components.
/// </summary>
public static class RenderUtils
{
    /// <summary>
    /// Builds a RenderFragment for a Font Awesome icon.
    /// </summary>
    /// <param name="options">The UwOptions containing configuration for Font Awesome.</param>
    /// <param name="icon">The icon name (without the 'fa-' prefix).</param>
    /// <param name="margins">Optional margins to apply to the icon.</param>
    /// <returns>A RenderFragment that renders the Font Awesome icon.</returns>
    public static RenderFragment BuildFontAwesomeIcon(
        UwOptions options, 
        string icon, 
        Margins margins = Margins.None) => builder =>
    {
        var marginsCss = margins.ToCssClasses();
        
        // Fixed sequence numbers let the diff match this element across renders.
        builder.OpenElement(0, "i");
        // Trim drops the trailing space when margins yield no classes. Passing an icon that
        // already has "fa-" gives "fa-fa-…".
        builder.AddAttribute(1, "class", $"fa-{options.FaIconPack} fa-{options.FaStyle} fa-{icon} {marginsCss}".Trim());
        builder.CloseElement();
    };
}
