/*
 * Renders a Bootstrap badge as one span built from the effective view model, and renders nothing
 * when that model says it is hidden. Inside the span come an optional start icon, the child
 * content, screen-reader-only text and an optional end icon. Each optional part is skipped when
 * its string is empty or whitespace.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Razor.Components.Abstractions;
using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Enumerations.Unified;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Utils.Unified;

namespace Pellazo.Razor.Components.Bootstrap;

public class BsBadge : Badge<BsBadgeViewModel>
{
    [Parameter] public BsBackgroundColor BackgroundColor { get; set; }
    [Parameter] public BsTextColor TextColor { get; set; }
    [Parameter] public BsTextBackgroundColor TextBackgroundColor { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (EffectiveViewModel.IsVisible)
        {
            __builder.OpenElement(0, "span");
            __builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
            __builder.AddAttribute(2, "id", EffectiveViewModel.Id);
            // These are added after class and id, so a caller's own class or id attribute replaces
            // the one from the view model.
            __builder.AddMultipleAttributes(3, AdditionalAttributes);
            if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
            {
                // The start icon gets its margin on the end side to leave a gap before the
                // content; the end icon further down mirrors this with a start margin.
                __builder.AddContent(4, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.StartDecorationIcon, Margins.End));
            }
            __builder.AddContent(5, ChildContent);
            if (!string.IsNullOrWhiteSpace(EffectiveViewModel.HiddenText))
            {
                __builder.OpenElement(6, "span");
                // Bootstrap's visually-hidden class keeps HiddenText available to screen readers
                // while hiding it on screen.
                __builder.AddAttribute(7, "class", "visually-hidden");
                __builder.AddContent(8, EffectiveViewModel.HiddenText);
                __builder.CloseElement();
            }
            if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
            {
                __builder.AddContent(9, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.EndDecorationIcon, Margins.Start));
            }
            __builder.CloseElement();
        }
    }
}
