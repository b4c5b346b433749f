/*
 * Converts a CardStyle either to a lowercase CSS class suffix or to the IconStyle of the same
 * name.
 */
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Utils.Common;
using Pellazo.Common.Factories;

namespace Pellazo.Blazor.Extensions.Radzen;

public static class CardStyleExtensions
{
    /// <summary>
    /// For example, Danger gives danger, while Base returns null rather than base.
    /// </summary>
    public static string? ToCssClassSuffix(this CardStyle value) =>
        value == CardStyle.Base ? null : value.ToString().ToLowerInvariant();

    /// <summary>
    /// Each listed member maps by name. Any other value, such as an undefined integer cast to the
    /// enum, throws the EnumValueNotSupported exception.
    /// </summary>
    public static IconStyle ToIconStyle(this CardStyle value) =>
        value switch
        {
            CardStyle.Base => IconStyle.Base,
            CardStyle.Danger => IconStyle.Danger,
            CardStyle.Dark => IconStyle.Dark,
            CardStyle.Info => IconStyle.Info,
            CardStyle.Light => IconStyle.Light,
            CardStyle.Primary => IconStyle.Primary,
            CardStyle.Secondary => IconStyle.Secondary,
            CardStyle.Success => IconStyle.Success,
            CardStyle.Warning => IconStyle.Warning,
            _ => throw Exceptions.EnumValueNotSupported(nameof(CardStyle), value),
        };
}
