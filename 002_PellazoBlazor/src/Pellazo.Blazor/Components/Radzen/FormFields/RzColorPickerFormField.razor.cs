/*
 * Places a Radzen color picker in the shared form field shell for a string-valued field.
 * BuildRenderTree hands RzFormFieldShell this field as Owner and BuildColorPicker as ChildContent.
 * That fragment copies the picker's parameters onto RadzenColorPicker, including which popup
 * sections to show and the open and close callbacks. Unlike the searchable and choice fields, this
 * class derives from the plain form field base and declares its own InputSize, defaulting to
 * Medium, alongside the IHasInputSize interface it implements.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

public class RzColorPickerFormField : Abstractions.RzFormFieldBase<string>, Abstractions.IHasInputSize
{
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private Pellazo.Blazor.Icons.IIconSet Icons { get; set; } = default!;
    [Inject] private DialogService DialogService { get; set; } = default!;

    [Parameter] public EventCallback<string> Change { get; set; }
    [Parameter] public EventCallback Close { get; set; }
    [Parameter] public string? Icon { get; set; }
    [Parameter] public string? IconColor { get; set; }
    [Parameter] public EventCallback Open { get; set; }
    [Parameter] public string? SaturationValueTextFormat { get; set; }
    [Parameter] public bool ShowButton { get; set; }
    /// <summary>
    /// The Medium default is sent to Radzen on every render, so it overrides the picker's own
    /// default. The autocomplete field gets InputSize from its base instead.
    /// </summary>
    [Parameter] public InputSize InputSize { get; set; } = InputSize.Medium;
    /// <summary>
    /// PopupRenderMode and the four Show flags get their values here. Because BuildColorPicker
    /// always forwards them, a caller hides a popup section by setting its flag to false.
    /// </summary>
    [Parameter] public PopupRenderMode PopupRenderMode { get; set; } = PopupRenderMode.OnDemand;
    [Parameter] public bool ShowArrow { get; set; } = true;
    [Parameter] public bool ShowColors { get; set; } = true;
    [Parameter] public bool ShowHSV { get; set; } = true;
    [Parameter] public bool ShowRGBA { get; set; } = true;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RzFormFieldShell>(0);
        builder.AddComponentParameter(1, "Owner", (Abstractions.IRzFormField)this);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildColorPicker);
        builder.CloseComponent();
    }

    private void BuildColorPicker(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RadzenColorPicker>(3);
        builder.AddComponentParameter(4, "Attributes", Attributes);
        builder.AddComponentParameter(5, "Change", EventCallback.Factory.Create<string>(this, Change));
        // Close and Open carry no argument, so they use the non-generic
        // EventCallback.Factory.Create overload. Change and ValueChanged use the string form that
        // matches the field's value type.
        builder.AddComponentParameter(6, "Close", EventCallback.Factory.Create(this, Close));
        builder.AddComponentParameter(7, "ContextMenu", EventCallback.Factory.Create<MouseEventArgs>(this, ContextMenu));
        builder.AddComponentParameter(8, "Culture", Culture);
        builder.AddComponentParameter(9, "Disabled", Disabled);
        builder.AddComponentParameter(10, "FieldIdentifier", FieldIdentifier);
        builder.AddComponentParameter(11, "Icon", Icon);
        builder.AddComponentParameter(12, "IconColor", IconColor);
        builder.AddComponentParameter(13, "InputSize", InputSize);
        builder.AddComponentParameter(14, "Name", Name);
        builder.AddComponentParameter(15, "Open", EventCallback.Factory.Create(this, Open));
        builder.AddComponentParameter(16, "Placeholder", Placeholder);
        builder.AddComponentParameter(17, "PopupRenderMode", PopupRenderMode);
        builder.AddComponentParameter(18, "SaturationValueTextFormat", SaturationValueTextFormat);
        builder.AddComponentParameter(19, "ShowArrow", ShowArrow);
        builder.AddComponentParameter(20, "ShowButton", ShowButton);
        builder.AddComponentParameter(21, "ShowColors", ShowColors);
        builder.AddComponentParameter(22, "ShowHSV", ShowHSV);
        builder.AddComponentParameter(23, "ShowRGBA", ShowRGBA);
        builder.AddComponentParameter(24, "Style", Style);
        builder.AddComponentParameter(25, "TabIndex", TabIndex);
        builder.AddComponentParameter(26, "UICulture", UICulture);
        // Value is a string, as fixed by RzFormFieldBase<string>. The picker reads and reports its
        // color in whatever text form Radzen produces, and nothing here parses it.
        builder.AddComponentParameter(27, "Value", Value);
        builder.AddComponentParameter(28, "ValueChanged", EventCallback.Factory.Create<string>(this, ValueChanged));
        builder.AddComponentParameter(29, "ValueExpression", ValueExpression);
        builder.AddComponentParameter(30, "Visible", Visible);
        builder.CloseComponent();
    }
}
