/*
 * Renders a WebAwesome wa-button custom element and maps each view-model setting to the matching
 * element attribute, with enum values turned into attribute text by EnumHelper. Optional start and
 * end icons go into the element's named slots, and clicks go to the component's OnClick callback.
 * The element is left out entirely when IsVisible is false.
 */
namespace Pellazo.Blazor.Components.WebAwesome;

using Enumerations.WebAwesome;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Models.ViewModels.WebAwesome;
using Utils.Common;

public class WaButton : Abstractions.Button<WaButtonViewModel>
{
    /// <summary>
    ///     Gets or sets a value indicating how the control looks.
    /// </summary>
    [Parameter]
    public WaAppearance Appearance { get; set; }

    /// <summary>
    ///     Gets or sets a value indicating whether to show the dropdown menu caret.
    /// </summary>
    [Parameter]
    public bool HasCaret { get; set; }

    /// <summary>
    ///     Gets or sets a value indicating the button's theme variant.
    /// </summary>
    [Parameter]
    public WaVariant Variant { get; set; } = WaVariant.Neutral;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (!IsVisible)
        {
            return;
        }
        __builder.OpenElement(0, "wa-button");
        __builder.AddAttribute(1, "appearance", EnumHelper.GetCssAttributeValue(EffectiveViewModel.Appearance));
        // Blazor leaves a null attribute value out of the markup, so an enabled button has no
        // disabled attribute at all and a disabled one gets disabled set to true.
        __builder.AddAttribute(2, "disabled", EffectiveViewModel.IsEnabled ? null : "true");
        // This mapping runs the opposite way from disabled: the attribute appears only when
        // IsDownload is true.
        __builder.AddAttribute(3, "download", EffectiveViewModel.IsDownload ? "true" : null);
        __builder.AddAttribute(4, "href", EffectiveViewModel.Href);
        __builder.AddAttribute(5, "id", EffectiveViewModel.Id);
        // A boolean value renders as a bare attribute when true and is left out when false. Pill
        // and with-caret behave the same way.
        __builder.AddAttribute(6, "loading", EffectiveViewModel.IsLoading);
        __builder.AddAttribute(7, "name", EffectiveViewModel.Name);
        __builder.AddAttribute(8, "pill", EffectiveViewModel.IsPill);
        __builder.AddAttribute(9, "rel", EffectiveViewModel.Rel);
        __builder.AddAttribute(10, "size", EnumHelper.GetCssAttributeValue(EffectiveViewModel.Size));
        __builder.AddAttribute(11, "target", EffectiveViewModel.Target);
        __builder.AddAttribute(12, "type", EnumHelper.GetCssAttributeValue(EffectiveViewModel.Type));
        __builder.AddAttribute(13, "value", EffectiveViewModel.Value);
        __builder.AddAttribute(14, "variant", EnumHelper.GetCssAttributeValue(EffectiveViewModel.Variant));
        __builder.AddAttribute(15, "with-caret", EffectiveViewModel.HasCaret);
        __builder.AddMultipleAttributes(16, AdditionalAttributes);
        // This is added after the splatted attributes, so it replaces any onclick supplied through
        // AdditionalAttributes.
        __builder.AddAttribute(17, "onclick", EventCallback.Factory.Create(this, OnClick));
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
        {
            __builder.OpenElement(18, "wa-icon");
            // Inside the element, the slot name decides where the icon appears, not its position
            // among the children.
            __builder.AddAttribute(19, "slot", "start");
            __builder.AddAttribute(20, "name", EffectiveViewModel.StartDecorationIcon);
            __builder.CloseElement();
        }
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
        {
            __builder.OpenElement(21, "wa-icon");
            __builder.AddAttribute(22, "slot", "end");
            __builder.AddAttribute(23, "name", EffectiveViewModel.EndDecorationIcon);
            __builder.CloseElement();
        }
        // Content without a slot goes to the element's default slot.
        __builder.AddContent(24, ChildContent);
        __builder.CloseElement();
    }
}
