using Pellazo.Razor.Enumerations.WebAwesome;

namespace Pellazo.Razor.Extensions.Unified;

/// <summary>
/// Extension methods for <see cref="WaAttention"/> enumeration.
/// </summary>
public static class WaAttentionExtensions
{
    /// <summary>
    /// Converts a <see cref="WaAttention"/> value to its corresponding CSS class string.
    /// </summary>
    /// <param name="attention">The <see cref="WaAttention"/> value to convert.</param>
    /// <returns>A string containing the CSS class corresponding to the specified attention animation.</returns>
    public static string ToCssClass(this WaAttention attention)
    {
        // None and any unlisted value both yield an empty string, so callers can append the result
        // unconditionally; a new animation needs its own arm here.
        var result = attention switch
        {
            WaAttention.None => "",
            WaAttention.Pulse => "attention-pulse",
            WaAttention.Bounce => "attention-bounce",
            _ => "",
        };
        return result;
    }
}
