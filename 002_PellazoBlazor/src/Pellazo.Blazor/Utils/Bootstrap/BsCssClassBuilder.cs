/*
 * Builds Bootstrap class strings from color and other enums.
 */
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Extensions.Bootstrap;
using Pellazo.Common.Text;

namespace Pellazo.Blazor.Utils.Bootstrap;

public static class BsCssClassBuilder
{
    /// <summary>
    /// The result is the prefix, a dash, then the enum member's name passed through ToKebabCase.
    /// </summary>
    public static string GetCssClass<TEnum>(string prefix, TEnum value)
        where TEnum : struct, Enum
        => prefix + '-' + value.ToString().ToKebabCase();

    public static string GetCssClasses(
        BsTextColor textColor = BsTextColor.None,
        BsBackgroundColor backgroundColor = BsBackgroundColor.None,
        BsTextBackgroundColor textBackgroundColor = BsTextBackgroundColor.None)
    {
        // A text-background color takes precedence, and the separate text and background colors
        // are then ignored.
        if (textBackgroundColor is not BsTextBackgroundColor.None)
            return textBackgroundColor.ToCssClass();

        var classes = $"{textColor.ToCssClass()} {backgroundColor.ToCssClass()}";
        // Trim removes the stray space when either part is empty. If both parts are empty, the
        // result is an empty string.
        return classes.Trim();
    }

    /// <summary>
    /// Joins CSS classes with spaces, leaving out the null and empty ones.
    /// </summary>
    /// <param name="classes">The CSS classes.</param>
    /// <returns>The space-separated classes.</returns>
    public static string Join(params string?[] classes)
        => string.Join(' ', classes.Where(static c => !string.IsNullOrWhiteSpace(c)));
}
