/*
 * Renders a wa-badge custom element from the component's effective view model, or nothing when
 * that model is not visible. Appearance, attention and variant go through GetCssAttributeValue,
 * while class, id and the pill flag are set directly. Optional children follow in a fixed order:
 * hidden text, start icon, end icon, then the child content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Components.Abstractions;
using Pellazo.Blazor.Enumerations.WebAwesome;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;
using Pellazo.Blazor.Utils.Common;

namespace Pellazo.Blazor.Components.WebAwesome;

public class WaBadge : Badge<WaBadgeViewModel>
{
    /// <summary>
    /// Gets or sets the appearance of the badge.
    /// </summary>
    [Parameter]
    public WaAppearance Appearance { get; set; }

    /// <summary>
    /// Gets or sets the variant of the badge.
    /// </summary>
    [Parameter]
    public WaVariant Variant { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Returning before OpenElement leaves the render tree empty, so a hidden badge adds no
        // markup.
        if (!this.EffectiveViewModel.IsVisible)
        {
            return;
        }

        builder.OpenElement(0, "wa-badge");

        builder.AddAttribute(1, "appearance", EffectiveViewModel.Appearance.GetCssAttributeValue());
        builder.AddAttribute(2, "attention", EffectiveViewModel.Attention.GetCssAttributeValue());
        builder.AddAttribute(3, "class", EffectiveViewModel.FullCssClasses);
        builder.AddAttribute(4, "id", EffectiveViewModel.Id);
        builder.AddAttribute(5, "pill", EffectiveViewModel.Pill);
        builder.AddAttribute(6, "variant", EffectiveViewModel.Variant.GetCssAttributeValue());

        // These come after the explicit attributes, so a caller entry with the same name, such as
        // class, replaces the view model value.
        builder.AddMultipleAttributes(7, AdditionalAttributes);

        // Null or whitespace text gives no span; otherwise the text goes in a span with the
        // visually-hidden class.
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.HiddenText))
        {
            builder.OpenElement(8, "span");
            builder.AddAttribute(9, "class", "visually-hidden");
            builder.AddContent(10, EffectiveViewModel.HiddenText);
            builder.CloseElement();
        }

        // Each optional block keeps its own fixed sequence numbers, so Blazor's diff still matches
        // elements when an icon appears or disappears between renders.
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
        {
            builder.OpenElement(11, "wa-icon");
            builder.AddAttribute(12, "slot", "start");
            builder.AddAttribute(13, "name", EffectiveViewModel.StartDecorationIcon);
            builder.CloseElement();
        }
        
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
        {
            builder.OpenElement(14, "wa-icon");
            builder.AddAttribute(15, "slot", "end");
            builder.AddAttribute(16, "name", EffectiveViewModel.EndDecorationIcon);
            builder.CloseElement();
        }
        
        builder.AddContent(17, ChildContent);

        builder.CloseElement();
    }
}
