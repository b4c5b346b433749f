/*
 * Builds a Razor render fragment that writes one Font Awesome i element whose class attribute
 * joins the options' icon pack and style, the icon name, and any margin classes.
 */
using Microsoft.AspNetCore.Components;
using Pellazo.Razor.Enumerations.Unified;
using Pellazo.Razor.Extensions.Unified;
using Pellazo.Razor.Models.Common;

namespace Pellazo.Razor.Utils.Unified
{
    public static class RenderUtils
    {
        public static RenderFragment BuildFontAwesomeIcon(UwOptions options, string icon, Margins margins = Margins.None)
        {
            return builder =>
            {
                string margin = MarginsExtensions.ToCssClasses(margins);
                builder.OpenElement(0, "i");
                // Trim removes the trailing space left when margin is empty.
                builder.AddAttribute(1, "class", $"fa-{options.FaIconPack} fa-{options.FaStyle} fa-{icon} {margin}".Trim());
                builder.CloseElement();
            };
        }
    }
}
