/*
 * Converts a Web Awesome variant to a Bootstrap button variant, for example Brand to Primary and
 * Neutral to Info. Unlisted variants become None, which gives no button CSS class.
 */
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Enumerations.WebAwesome;

namespace Pellazo.Blazor.Extensions.WebAwesome;

public static class WaVariantExtensions
{
    public static BsButtonVariant ToBsButtonVariant(this WaVariant variant) =>
        variant switch
        {
            WaVariant.Brand => BsButtonVariant.Primary,
            WaVariant.Neutral => BsButtonVariant.Info,
            WaVariant.Success => BsButtonVariant.Success,
            WaVariant.Warning => BsButtonVariant.Warning,
            WaVariant.Danger => BsButtonVariant.Danger,
            _ => BsButtonVariant.None
        };
}
