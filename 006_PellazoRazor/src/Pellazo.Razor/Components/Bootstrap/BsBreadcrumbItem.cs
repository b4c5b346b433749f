/*
 * Renders one breadcrumb entry as an li built from the effective view model, or nothing when it is
 * hidden. The content stays plain when Href is empty or whitespace and is wrapped in a link
 * otherwise. Optional icons sit on either side of the content, outside that link.
 */
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Razor.Components.Abstractions;
using Pellazo.Razor.Enumerations.Unified;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Utils.Unified;

namespace Pellazo.Razor.Components.Bootstrap;

public class BsBreadcrumbItem : BreadcrumbItem<BsBreadcrumbItemViewModel>
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (EffectiveViewModel.IsVisible)
        {
            __builder.OpenElement(0, "li");
            __builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
            __builder.AddAttribute(2, "id", EffectiveViewModel.Id);
            __builder.AddMultipleAttributes(3, AdditionalAttributes);
            if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
            {
                __builder.AddContent(4, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.StartDecorationIcon, Margins.End));
            }
            // Without an Href the content renders as plain text, with no anchor around it.
            if (string.IsNullOrWhiteSpace(EffectiveViewModel.Href))
            {
                __builder.AddContent(5, ChildContent);
            }
            else
            {
                __builder.OpenElement(6, "a");
                __builder.AddAttribute(7, "href", EffectiveViewModel.Href);
                // Blazor leaves out attributes whose value is null, so an unset Rel or Target adds
                // nothing to the anchor.
                __builder.AddAttribute(8, "rel", EffectiveViewModel.Rel);
                __builder.AddAttribute(9, "target", EffectiveViewModel.Target);
                __builder.AddContent(10, ChildContent);
                __builder.CloseElement();
            }
            // The end icon sits after the anchor but inside the li, so it is not part of the
            // clickable link.
            if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
            {
                __builder.AddContent(11, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.EndDecorationIcon, Margins.Start));
            }
            __builder.CloseElement();
        }
    }
}
