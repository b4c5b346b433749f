using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Enumerations.WebAwesome;

namespace Pellazo.Razor.Utils.Bootstrap;

/// <summary>
/// Utility class for converting between background colors and text colors, and for determining actual color classes based on enum values.
/// </summary>
public static class BsColorConverter
{
    /// <summary>
    /// Determines the actual color class for the specified variant, which varies depending on the color type.
    /// </summary>
    /// <param name="variant">The variant.</param>
    /// <returns></returns>
    public static BsBackgroundColor DetermineBackgroundColor(WaVariant variant)
    {
        return (BsBackgroundColor) DetermineColorValue(variant);
    }

    /// <summary>
    /// Determines the actual color class for the specified variant, which varies depending on the color type.
    /// </summary>
    /// <param name="variant">The variant.</param>
    /// <returns></returns>
    public static BsTextColor DetermineTextColor(WaVariant variant)
    {
        return (BsTextColor)DetermineColorValue(variant);
    }

    /// <summary>
    /// Determines the actual color class for the specified variant, which varies depending on the color type.
    /// </summary>
    /// <param name="variant">The variant.</param>
    /// <returns></returns>
    public static BsTextBackgroundColor DetermineTextBackgroundColor(WaVariant variant)
    {
        return (BsTextBackgroundColor)DetermineColorValue(variant);
    }

    /// <summary>
    /// The same integer is cast to three different enum types. Each of those enums must therefore
    /// keep these exact numeric values for the matching colors.
    /// </summary>
    private static int DetermineColorValue(WaVariant variant)
    {
        // Any variant not listed maps to 0, for every one of the three target enums.
        return variant switch
        {
            WaVariant.Brand => 1,
            WaVariant.Neutral => 21,
            WaVariant.Success => 22,
            WaVariant.Warning => 23,
            WaVariant.Danger => 24,
            _ => 0,
        };
    }
}
