/*
 * Renders a WebAwesome wa-button-group element around the child buttons. It takes classes, id,
 * label and orientation from the effective view model, with the orientation turned into attribute
 * text by EnumHelper. Nothing renders when IsVisible is false.
 */
namespace Pellazo.Blazor.Components.WebAwesome;

using Microsoft.AspNetCore.Components.Rendering;
using Models.ViewModels.WebAwesome;
using Utils.Common;

public class WaButtonGroup : Abstractions.ButtonGroup<WaButtonGroupViewModel>
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (!IsVisible)
        {
            return;
        }
        __builder.OpenElement(0, "wa-button-group");
        __builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
        __builder.AddAttribute(2, "id", EffectiveViewModel.Id);
        __builder.AddAttribute(3, "label", EffectiveViewModel.Label);
        __builder.AddAttribute(4, "orientation", EnumHelper.GetCssAttributeValue(EffectiveViewModel.Orientation));
        // This is added last, so it can override any of the attributes set above.
        __builder.AddMultipleAttributes(5, AdditionalAttributes);
        __builder.AddContent(6, ChildContent);
        __builder.CloseElement();
    }
}
