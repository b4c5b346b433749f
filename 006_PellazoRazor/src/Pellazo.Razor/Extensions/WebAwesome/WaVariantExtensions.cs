/*
 * Translates a Web Awesome variant into the matching Bootstrap button variant through a single
 * extension method.
 */
using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Enumerations.WebAwesome;

namespace Pellazo.Razor.Extensions.WebAwesome;

public static class WaVariantExtensions
{
    public static BsButtonVariant ToBsButtonVariant(this WaVariant variant)
    {
        // Brand becomes Primary and Neutral becomes Info; any value not listed here, including
        // unnamed enum numbers, yields None.
        var result = variant switch
        {
            WaVariant.Brand => BsButtonVariant.Primary,
            WaVariant.Neutral => BsButtonVariant.Info,
            WaVariant.Success => BsButtonVariant.Success,
            WaVariant.Warning => BsButtonVariant.Warning,
            WaVariant.Danger => BsButtonVariant.Danger,
            _ => BsButtonVariant.None,
        };

        return result;
    }
}
