using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Extensions.Bootstrap;

/// <summary>
/// Contains extension methods for the <see cref="BsTextBackgroundColor"/> enumeration.
/// </summary>
public static class BsTextBackgroundColorExtensions
{
    /// <summary>
    /// Returns the corresponding Bootstrap CSS class name for the given <paramref name="color"/>.
    /// </summary>
    /// <param name="color">The <see cref="BsTextBackgroundColor"/> enumeration value to convert
    /// to a css class name.</param>
    /// <returns>A CSS class name corresponding to the specified <see cref="BsTextBackgroundColor"/>.</returns>
    /// <example>
    /// <code>
    /// BsTextBackgroundColor color = BsTextBackgroundColor.BodyEmphasis;
    /// string cssClass = color.ToCssClass();
    /// </code>
    /// </example>
    public static string ToCssClass(this BsTextBackgroundColor color) =>
        color == BsTextBackgroundColor.None
            ? ""
            : BsCssClassBuilder.GetCssClass<BsTextBackgroundColor>("text-bg", color);
}
