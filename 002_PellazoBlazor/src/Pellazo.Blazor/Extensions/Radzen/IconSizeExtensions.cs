using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Utils.Common;
using Pellazo.Common.Text;

namespace Pellazo.Blazor.Extensions.Radzen;

/// <summary>
/// Provides extension methods for <see cref="IconSize"/> to support CSS class generation.
/// </summary>
public static class IconSizeExtensions
{
    /// <summary>
    /// Returns the CSS class name corresponding to the specified <see cref="IconSize"/> value.
    /// Custom CSS classes are defined to provide consistent icon sizing across the application.
    /// </summary>
    /// <param name="value">The <see cref="IconSize"/> enum value.</param>
    /// <returns>The CSS class name, e.g. "uw-rz-icon-size-small".</returns>
    public static string ToCssClass(this IconSize value)
    {
        // The class name comes from the enum member name. Renaming a member changes the generated
        // class, and the CSS must be kept in step.
        string kebabCase = value.ToString().ToKebabCase();
        return $"uw-rz-icon-size-{kebabCase}";
    }
}
