/*
 * Renders a wa-breadcrumb element, or nothing when the effective view model is not visible. Its
 * class, id and label come from that model, and caller attributes follow. Non-blank separator text
 * goes into a span in the separator slot, ahead of the child content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Components.Abstractions;
using Pellazo.Blazor.Models.ViewModels.WebAwesome;

namespace Pellazo.Blazor.Components.WebAwesome;

public class WaBreadcrumb : Breadcrumb<WaBreadcrumbViewModel>
{
    /// <summary>
    /// Gets or sets the accessible label of the breadcrumb.
    /// </summary>
    [Parameter]
    public string? Label { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!this.EffectiveViewModel.IsVisible)
        {
            return;
        }

        builder.OpenElement(0, "wa-breadcrumb");
        builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
        builder.AddAttribute(2, "id", EffectiveViewModel.Id);
        builder.AddAttribute(3, "label", EffectiveViewModel.Label);

        // Added last among the attributes, so a caller-supplied label or class overrides the view
        // model value.
        builder.AddMultipleAttributes(4, AdditionalAttributes);
        
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.Separator))
        {
            builder.OpenElement(5, "span");
            builder.AddAttribute(6, "slot", "separator");
            builder.AddContent(7, EffectiveViewModel.Separator);
            builder.CloseElement();
        }

        builder.AddContent(8, ChildContent);
        
        builder.CloseElement();
    }
}
