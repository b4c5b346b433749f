/*
 * Renders a Bootstrap breadcrumb as a nav element labelled for assistive technology. The nav holds
 * an ol with the fixed breadcrumb class, and the child content goes inside that list. Nothing
 * renders when the view model is hidden.
 */
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Razor.Components.Abstractions;
using Pellazo.Razor.Models.ViewModels.Bootstrap;

namespace Pellazo.Razor.Components.Bootstrap;

public class BsBreadcrumb : Breadcrumb<BsBreadcrumbViewModel>
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (EffectiveViewModel.IsVisible)
        {
            __builder.OpenElement(0, "nav");
            __builder.AddAttribute(1, "aria-label", "breadcrumb");
            __builder.AddAttribute(2, "class", EffectiveViewModel.FullCssClasses);
            __builder.AddAttribute(3, "id", EffectiveViewModel.Id);
            __builder.AddAttribute(4, "style", EffectiveViewModel.Styles);
            __builder.AddMultipleAttributes(5, AdditionalAttributes);
            // The view model's classes and styles go on the nav, while the list itself carries
            // only the breadcrumb class.
            __builder.OpenElement(6, "ol");
            __builder.AddAttribute(7, "class", "breadcrumb");
            __builder.AddContent(8, ChildContent);
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
