using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Extensions.Bootstrap;

/// <summary>
/// Contains extension methods for the <see cref="BsTextColor"/> enumeration.
/// </summary>
public static class BsTextColorExtensions
{
    /// <summary>
    /// Returns the corresponding Bootstrap CSS class name for the given <paramref name="color"/>.
    /// </summary>
    /// <param name="color">The <see cref="BsTextColor"/> enumeration value to convert
    /// to a css class name.</param>
    /// <returns>A CSS class name corresponding to the specified <see cref="BsTextColor"/>.</returns>
    /// <example>
    /// <code>
    /// BsTextColor color = BsTextColor.BodySecondary;
    /// string cssClass = color.ToCssClass();
    /// </code>
    /// </example>
    public static string ToCssClass(this BsTextColor color) =>
        color == BsTextColor.None
            ? ""
            : BsCssClassBuilder.GetCssClass<BsTextColor>("text", color);
}
