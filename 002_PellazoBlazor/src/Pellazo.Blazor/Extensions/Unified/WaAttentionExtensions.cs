/*
 * Maps an attention effect to attention-pulse or attention-bounce. None and any other value give
 * an empty string.
 */
using Pellazo.Blazor.Enumerations.WebAwesome;

namespace Pellazo.Blazor.Extensions.Unified;

public static class WaAttentionExtensions
{
    public static string ToCssClass(this WaAttention attention) =>
        attention switch
        {
            WaAttention.None => "",
            WaAttention.Pulse => "attention-pulse",
            WaAttention.Bounce => "attention-bounce",
            _ => ""
        };
}
