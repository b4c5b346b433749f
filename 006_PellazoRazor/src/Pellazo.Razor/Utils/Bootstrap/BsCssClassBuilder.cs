using System;
using System.Linq;
using Pellazo.Common.Text;
using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Extensions.Bootstrap;
using Pellazo.Razor.Models.ViewModels.Bootstrap;

namespace Pellazo.Razor.Utils.Bootstrap;

/// <summary>
/// Builds one or more CSS classes from CSS prefix and suffix values.
/// </summary>
public static class BsCssClassBuilder
{
    /// <summary>
    /// Gets a CSS composed CSS class with the specified prefix and enum value as suffix.
    /// </summary>
    /// <typeparam name="TEnum">The type of the enum.</typeparam>
    /// <param name="prefix">The CSS class prefix, without the dash after the prefix, like 'text'.</param>
    /// <param name="value">The enum value.</param>
    /// <returns></returns>
    public static string GetCssClass<TEnum>(string prefix, TEnum value)
        where TEnum : struct, Enum
    {
        // A dash is inserted between the two parts, so prefix must not end with one. The enum name
        // is passed through ToKebabCase before joining.
        return $"{prefix}-{value.ToString().ToKebabCase()}";
    }

    /// <summary>
    /// Gets one or more valid CSS classes based on the specified text color and background color.
    /// </summary>
    /// <param name="textColor"></param>
    /// <param name="backgroundColor"></param>
    /// <param name="textBackgroundColor"></param>
    /// <returns></returns>
    public static string GetCssClasses(BsTextColor textColor = BsTextColor.None, BsBackgroundColor backgroundColor = BsBackgroundColor.None, BsTextBackgroundColor textBackgroundColor = BsTextBackgroundColor.None)
    {
        // A combined text-background color wins on its own. Any text and background colors passed
        // with it are ignored.
        if (textBackgroundColor != BsTextBackgroundColor.None)
        {
            return textBackgroundColor.ToCssClass();
        }
        // Trim drops the stray space when either part yields an empty class.
        return $"{textColor.ToCssClass()} {backgroundColor.ToCssClass()}".Trim();
    }
}
