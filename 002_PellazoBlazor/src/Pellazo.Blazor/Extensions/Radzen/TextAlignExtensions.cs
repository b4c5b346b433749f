/*
 * Converts a Radzen TextAlign to the matching JustifyContent. Justify and JustifyAll both map to
 * Normal, and any unlisted value throws EnumValueNotSupported.
 */
using Radzen;
using Pellazo.Common.Factories;

namespace Pellazo.Blazor.Extensions.Radzen;

public static class TextAlignExtensions
{
    public static JustifyContent ToJustifyContent(this TextAlign value) =>
        value switch
        {
            TextAlign.Left => JustifyContent.Left,
            TextAlign.Right => JustifyContent.Right,
            TextAlign.Center => JustifyContent.Center,
            TextAlign.Justify => JustifyContent.Normal,
            TextAlign.Start => JustifyContent.Start,
            TextAlign.End => JustifyContent.End,
            TextAlign.JustifyAll => JustifyContent.Normal,
            _ => throw Exceptions.EnumValueNotSupported(nameof(TextAlign), value)
        };
}
