/*
 * Maps a WebAwesome variant to one integer and casts it into three Bootstrap color enums. Each of
 * those enums must therefore use the same number for the matching color.
 */
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Enumerations.WebAwesome;

namespace Pellazo.Blazor.Utils.Bootstrap;

public static class BsColorConverter
{
    public static BsBackgroundColor DetermineBackgroundColor(WaVariant variant)
        => (BsBackgroundColor)DetermineColorValue(variant);

    public static BsTextColor DetermineTextColor(WaVariant variant)
        => (BsTextColor)DetermineColorValue(variant);

    public static BsTextBackgroundColor DetermineTextBackgroundColor(WaVariant variant)
        => (BsTextBackgroundColor)DetermineColorValue(variant);

    /// <summary>
    /// Any variant without a case here maps to 0, and the casts do not check that the number is a
    /// defined member.
    /// </summary>
    private static int DetermineColorValue(WaVariant variant)
        => variant switch
        {
            WaVariant.Brand => 1,
            WaVariant.Neutral => 21,
            WaVariant.Success => 22,
            WaVariant.Warning => 23,
            WaVariant.Danger => 24,
            _ => 0
        };
}
