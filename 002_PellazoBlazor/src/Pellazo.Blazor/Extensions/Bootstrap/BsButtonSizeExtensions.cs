/*
 * Maps a component size to prefix-sm or prefix-lg, for example btn-sm, and any other size to an
 * empty string.
 */
using Pellazo.Blazor.Enumerations.Common;

namespace Pellazo.Blazor.Extensions.Bootstrap;

public static class BsButtonSizeExtensions
{
    public static string ToCssClass(this ComponentSize size, string prefix)
    {
        return size switch
        {
            ComponentSize.Small => $"{prefix}-sm",
            ComponentSize.Large => $"{prefix}-lg",
            _ => "",
        };
    }
}
