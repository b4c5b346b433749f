/*
 * Renders one wa-breadcrumb-item element, or nothing when the effective view model is not visible.
 * The href, rel, target, class and id attributes come from that model, and caller attributes
 * follow. Up to three wa-icon children come next, each only when its icon name is non-blank, in
 * the order start slot, separator slot, end slot. The child content comes last.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Components.Abstractions;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;

namespace Pellazo.Blazor.Components.WebAwesome;

public class WaBreadcrumbItem : BreadcrumbItem<WaBreadcrumbItemViewModel>
{
    /// <summary>
    /// Gets or sets the name of the icon to show for each of the breadcrumb items separators.
    /// </summary>
    [Parameter]
    public string? SeparatorIcon { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!this.EffectiveViewModel.IsVisible)
        {
            return;
        }

        builder.OpenElement(0, "wa-breadcrumb-item");
        builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
        // Blazor drops an attribute whose value is null, so a missing Href, Rel or Target leaves
        // no empty attribute.
        builder.AddAttribute(2, "href", EffectiveViewModel.Href);
        builder.AddAttribute(3, "id", EffectiveViewModel.Id);
        builder.AddAttribute(4, "rel", EffectiveViewModel.Rel);
        builder.AddAttribute(5, "target", EffectiveViewModel.Target);
        
        builder.AddMultipleAttributes(6, AdditionalAttributes);
        
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
        {
            builder.OpenElement(7, "wa-icon");
            builder.AddAttribute(8, "slot", "start");
            builder.AddAttribute(9, "name", EffectiveViewModel.StartDecorationIcon);
            builder.CloseElement();
        }
        // A null or blank icon name skips its block. Each block keeps fixed sequence numbers, so
        // the diff still lines up elements when an icon is added or removed between renders.
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.SeparatorIcon))
        {
            builder.OpenElement(10, "wa-icon");
            builder.AddAttribute(11, "slot", "separator");
            builder.AddAttribute(12, "name", EffectiveViewModel.SeparatorIcon);
            builder.CloseElement();
        }
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
        {
            builder.OpenElement(13, "wa-icon");
            builder.AddAttribute(14, "slot", "end");
            builder.AddAttribute(15, "name", EffectiveViewModel.EndDecorationIcon);
            builder.CloseElement();
        }
        
        builder.AddContent(16, ChildContent);
        
        builder.CloseElement();
    }
}
