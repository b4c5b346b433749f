/*
 * Renders a Radzen checkbox list inside the shared form field shell, binding a set of selected
 * values of type TValue. BuildRenderTree gives RzFormFieldShell this field as Owner and
 * BuildCheckBoxList as its ChildContent. That fragment forwards layout, item source, selection and
 * state parameters from this class and its choice base onto RadzenCheckBoxList<TValue>. Value is
 * the whole selection as IEnumerable<TValue>, so changes arrive through ValueChanged and Change as
 * a full collection rather than as single items.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

public class RzCheckBoxListFormField<TValue> : Abstractions.RzChoiceFormFieldBase<IEnumerable<TValue>>
{
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private Pellazo.Blazor.Icons.IIconSet Icons { get; set; } = default!;
    [Inject] private DialogService DialogService { get; set; } = default!;

    [Parameter] public EventCallback<IEnumerable<TValue>> Change { get; set; }
    /// <summary>
    /// AllowSelectAll and ReadOnly default to false and are always passed on, so these values
    /// override whatever Radzen would use when they are left unset.
    /// </summary>
    [Parameter] public bool AllowSelectAll { get; set; }
    [Parameter] public bool ReadOnly { get; set; }
    /// <summary>
    /// Names the property on each data item that marks that item as read-only, working alongside
    /// DisabledProperty, TextProperty and ValueProperty from the base.
    /// </summary>
    [Parameter] public string? ReadOnlyProperty { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RzFormFieldShell>(0);
        builder.AddComponentParameter(1, "Owner", (Abstractions.IRzFormField)this);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildCheckBoxList);
        builder.CloseComponent();
    }

    private void BuildCheckBoxList(RenderTreeBuilder builder)
    {
        // Closing the generic over TValue makes the Radzen list use the same element type as this
        // field, so Value, Change and ValueChanged all line up as IEnumerable<TValue> without
        // casting.
        builder.OpenComponent<RadzenCheckBoxList<TValue>>(3);
        builder.AddComponentParameter(4, "AlignItems", AlignItems);
        builder.AddComponentParameter(5, "AllowSelectAll", AllowSelectAll);
        builder.AddComponentParameter(6, "Attributes", Attributes);
        builder.AddComponentParameter(7, "Change", EventCallback.Factory.Create<IEnumerable<TValue>>(this, Change));
        builder.AddComponentParameter(8, "ContextMenu", EventCallback.Factory.Create<MouseEventArgs>(this, ContextMenu));
        builder.AddComponentParameter(9, "Culture", Culture);
        builder.AddComponentParameter(10, "Data", Data);
        builder.AddComponentParameter(11, "Disabled", Disabled);
        builder.AddComponentParameter(12, "DisabledProperty", DisabledProperty);
        builder.AddComponentParameter(13, "FieldIdentifier", FieldIdentifier);
        builder.AddComponentParameter(14, "Gap", Gap);
        builder.AddComponentParameter(15, "Items", Items);
        builder.AddComponentParameter(16, "JustifyContent", JustifyContent);
        builder.AddComponentParameter(17, "Name", Name);
        builder.AddComponentParameter(18, "Orientation", Orientation);
        builder.AddComponentParameter(19, "Placeholder", Placeholder);
        builder.AddComponentParameter(20, "ReadOnly", ReadOnly);
        builder.AddComponentParameter(21, "ReadOnlyProperty", ReadOnlyProperty);
        builder.AddComponentParameter(22, "Style", Style);
        builder.AddComponentParameter(23, "TabIndex", TabIndex);
        builder.AddComponentParameter(24, "TextProperty", TextProperty);
        builder.AddComponentParameter(25, "UICulture", UICulture);
        builder.AddComponentParameter(26, "Value", Value);
        // ValueChanged is wrapped with this component as receiver and typed as
        // IEnumerable<TValue>, matching the generic base. Keep it in step with Value and
        // ValueExpression when changing the bound type.
        builder.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<IEnumerable<TValue>>(this, ValueChanged));
        builder.AddComponentParameter(28, "ValueExpression", ValueExpression);
        builder.AddComponentParameter(29, "ValueProperty", ValueProperty);
        builder.AddComponentParameter(30, "Visible", Visible);
        builder.AddComponentParameter(31, "Wrap", Wrap);
        builder.CloseComponent();
    }
}
