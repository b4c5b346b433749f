using System.Diagnostics.CodeAnalysis;
using Pellazo.Blazor.Enumerations.Unified;

namespace Pellazo.Blazor.Extensions.Unified;

/// <summary>
/// Provides extension methods for the <see cref="Margins"/> enumeration.
/// </summary>
public static class MarginsExtensions
{
    /// <summary>
    /// Converts the specified <see cref="Margins"/> flags to a string of CSS classes.
    /// </summary>
    /// <param name="margins">The flags to convert to CSS classes.</param>
    /// <returns>
    /// A string containing space-separated CSS classes that correspond to the specified flags.
    /// </returns>
    /// <example>
    /// <code>
    /// Margins margin = Margins.Top | Margins.Bottom;
    /// margin.ToCssClasses();
    /// </code>
    /// </example>
    public static string ToCssClasses([NotNull] this Margins margins)
    {
        // Classes are always added in the order bottom, end, start, top, always at spacing level
        // 2. For example, Top | Bottom gives "mb-2 mt-2", and no matching flag gives an empty
        // string.
        List<string> cssClasses = [];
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

        return string.Join(' ', cssClasses).Trim();
    }
}
