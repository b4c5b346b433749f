/*
 * Builds an inline CSS width declaration; for example, Maximum with 20rem gives max-width: 20rem;.
 */
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Common.Factories;

namespace Pellazo.Blazor.Extensions.Radzen;

public static class WidthModeExtensions
{
    public static string? ToCssStyle(this WidthMode value, string? width)
    {
        // A blank width returns null before the mode is checked, so even an unsupported mode does
        // not throw.
        if (string.IsNullOrWhiteSpace(width))
        {
            return null;
        }

        string property = value switch
        {
            WidthMode.Minimum => "min-width",
            WidthMode.Exact => "width",
            WidthMode.Maximum => "max-width",
            _ => throw Exceptions.EnumValueNotSupported(nameof(WidthMode), value),
        };

        return $"{property}: {width};";
    }
}
