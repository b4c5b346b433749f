using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Extensions.Bootstrap;

/// <summary>
/// Contains extension methods for the <see cref="BsBackgroundColor"/> enumeration.
/// </summary>
public static class BsBackgroundColorExtensions
{
    /// <summary>
    /// Returns the corresponding Bootstrap CSS class name for the given <paramref name="color"/>.
    /// </summary>
    /// <param name="color">The <see cref="BsBackgroundColor"/> enumeration value to convert to
    /// a css class name.</param>
    /// <returns>A CSS class name corresponding to the specified <see cref="BsBackgroundColor"/>.</returns>
    /// <example>
    /// <code>
    /// BsBackgroundColor color = BsBackgroundColor.BodySecondary;
    /// string cssClass = color.ToCssClass();
    /// </code>
    /// </example>
    public static string ToCssClass(this BsBackgroundColor color) =>
        color == BsBackgroundColor.None
            ? ""
            : BsCssClassBuilder.GetCssClass<BsBackgroundColor>("bg", color);
}
