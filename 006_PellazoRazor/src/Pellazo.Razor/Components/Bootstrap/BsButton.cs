/*
 * Renders a Bootstrap button either as an anchor or as a button element, depending on Element.
 * Nothing renders when IsVisible is false or Element has any other value. Both forms follow the
 * same order: view-model attributes, then toggle attributes, then the caller's extra attributes,
 * then the click handler, then the start icon, child content and end icon. Toggle state comes from
 * IsToggle and IsToggleActive. A disabled control is shown as aria-disabled on the anchor and as
 * the disabled attribute on the button.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Pellazo.Razor.Components.Abstractions;
using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Enumerations.Unified;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Utils.Common;
using Pellazo.Razor.Utils.Unified;
using Pellazo.Razor.Enumerations.Common;

namespace Pellazo.Razor.Components.Bootstrap;

public class BsButton : Button<BsButtonViewModel>
{
    [Parameter] public bool IsOutlined { get; set; }
    [Parameter] public bool IsToggle { get; set; }
    [Parameter] public bool IsToggleActive { get; set; }
    [Parameter] public BsButtonElement Element { get; set; } = BsButtonElement.Button;
    [Parameter] public BsButtonVariant Variant { get; set; } = BsButtonVariant.Primary;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (IsVisible)
        {
            if (Element == BsButtonElement.Link)
            {
                __builder.OpenElement(0, "a");
                __builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
                // An empty string renders download as a bare attribute and null leaves it out, so
                // the attribute appears only when IsDownload is true.
                __builder.AddAttribute(2, "download", EffectiveViewModel.IsDownload ? "" : null);
                __builder.AddAttribute(3, "href", EffectiveViewModel.Href);
                __builder.AddAttribute(4, "id", EffectiveViewModel.Id);
                __builder.AddAttribute(5, "rel", EffectiveViewModel.Rel);
                __builder.AddAttribute(6, "role", "button");
                __builder.AddAttribute(7, "target", EffectiveViewModel.Target);
                // Anchors have no disabled attribute, so a disabled link is marked with
                // aria-disabled instead; enabled links carry neither.
                __builder.AddAttribute(8, "aria-disabled", IsEnabled ? null : "true");
                // aria-pressed is emitted only for an active toggle; an inactive toggle or a plain
                // button gets no aria-pressed at all.
                __builder.AddAttribute(9, "aria-pressed", IsToggle ? (IsToggleActive ? "true" : null) : null);
                // Setting data-bs-toggle to button lets Bootstrap's script treat the element as a
                // toggle button.
                __builder.AddAttribute(10, "data-bs-toggle", IsToggle ? "button" : null);
                __builder.AddMultipleAttributes(11, AdditionalAttributes);
                // The handler is added after the caller's attributes, so it replaces any onclick
                // passed through AdditionalAttributes.
                __builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
                if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
                {
                    __builder.AddContent(13, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.StartDecorationIcon, Margins.End));
                }
                __builder.AddContent(14, ChildContent);
                if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
                {
                    __builder.AddContent(15, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.EndDecorationIcon, Margins.Start));
                }
                __builder.CloseElement();
            }
            else if (Element == BsButtonElement.Button)
            {
                // Numbering starts at 16, so the button branch does not reuse the sequence numbers
                // of the anchor branch.
                __builder.OpenElement(16, "button");
                __builder.AddAttribute(17, "class", EffectiveViewModel.FullCssClasses);
                // Any non-null value renders the disabled attribute, so the button is disabled
                // only when IsEnabled is false.
                __builder.AddAttribute(18, "disabled", IsEnabled ? null : "true");
                __builder.AddAttribute(19, "id", EffectiveViewModel.Id);
                __builder.AddAttribute(20, "name", EffectiveViewModel.Name);
                // EnumHelper turns the Type enum value into its HTML attribute text; ToString is
                // not used here.
                __builder.AddAttribute(21, "type", EnumHelper.GetAttributeValue(EffectiveViewModel.Type));
                __builder.AddAttribute(22, "value", EffectiveViewModel.Value);
                __builder.AddAttribute(23, "aria-pressed", IsToggle ? (IsToggleActive ? "true" : null) : null);
                __builder.AddAttribute(24, "data-bs-toggle", IsToggle ? "button" : null);
                __builder.AddMultipleAttributes(25, AdditionalAttributes);
                __builder.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));
                if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
                {
                    __builder.AddContent(26, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.StartDecorationIcon, Margins.End));
                }
                __builder.AddContent(27, ChildContent);
                if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
                {
                    __builder.AddContent(28, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.EndDecorationIcon, Margins.Start));
                }
                __builder.CloseElement();
            }
        }
    }
}
