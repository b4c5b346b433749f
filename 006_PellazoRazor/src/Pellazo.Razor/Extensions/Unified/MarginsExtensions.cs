using Pellazo.Razor.Enumerations.Unified;

namespace Pellazo.Razor.Extensions.Unified;

/// <summary>
/// Extension methods for <see cref="Margins"/> enumeration.
/// </summary>
public static class MarginsExtensions
{
    /// <summary>
    /// Converts a <see cref="Margins"/> value to its corresponding Bootstrap margin CSS classes.
    /// </summary>
    /// <param name="margins">The <see cref="Margins"/> value to convert.</param>
    /// <returns>A string containing the CSS classes corresponding to the specified margins.</returns>
    public static string ToCssClasses(this Margins margins)
    {
        var cssClasses = new List<string>();

        if (margins.HasFlag(Margins.Bottom))
        {
            cssClasses.Add("mb-2");
        }

        if (margins.HasFlag(Margins.End))
        {
            cssClasses.Add("me-2");
        }

        if (margins.HasFlag(Margins.Start))
        {
            cssClasses.Add("ms-2");
        }

        if (margins.HasFlag(Margins.Top))
        {
            cssClasses.Add("mt-2");
        }

        // Classes are emitted in the order checked, so Bottom | Top gives "mb-2 mt-2"; with no
        // flag set the list is empty and the result is an empty string.
        return string.Join(' ', cssClasses).Trim();
    }
}
