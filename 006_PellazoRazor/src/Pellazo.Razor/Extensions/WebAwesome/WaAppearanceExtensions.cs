using Pellazo.Razor.Enumerations.WebAwesome;

namespace Pellazo.Razor.Extensions.WebAwesome;

/// <summary>
/// Extension methods for <see cref="WaAppearance"/>.
/// </summary>
public static class WaAppearanceExtensions
{
    /// <summary>
    /// Checks if the appearance is either <see cref="WaAppearance.Outlined"/> or <see cref="WaAppearance.FilledOutlined"/>.
    /// </summary>
    /// <param name="appearance">The appearance value.</param>
    /// <returns>True or False whether the definition of the appearance has Outlined.</returns>
    public static bool IsOutlined(this WaAppearance appearance)
    {
        // Only these two exact values count as outlined; every other appearance, including any
        // added later, returns false.
        return appearance
            is WaAppearance.Outlined
            or WaAppearance.FilledOutlined;
    }
}
