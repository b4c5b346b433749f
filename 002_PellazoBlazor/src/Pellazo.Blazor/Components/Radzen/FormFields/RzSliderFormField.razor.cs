/*
 * Renders a RadzenSlider inside an RzFormFieldShell, and passes this component to the shell as its
 * IRzFormField owner. The slider's bounds, step, orientation and range mode come from parameters
 * declared here. Value binding, field identity, culture and appearance come from members inherited
 * from RzFormFieldBase<TValue>. Slider changes go back out through the forwarded Change and
 * ValueChanged callbacks, so the component keeps no state beyond its parameters.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Localization;
using Microsoft.Identity.Web;
using Radzen;
using Radzen.Blazor;
using System.Collections.Concurrent;
using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

/// <summary>
/// A form field wrapper for RadzenSlider with <see cref="IRzFormField"/>
/// integration. Provides slider selection within a managed form field context.
/// </summary>
public class RzSliderFormField<TValue> : RzFormFieldBase<TValue>
{
    [Parameter]
    public EventCallback<TValue> Change { get; set; }

    /// <summary>
    /// Upper bound of the slider. It defaults to 100 and Min defaults to 0, so a slider with
    /// neither set spans 0 to 100.
    /// </summary>
    [Parameter]
    public decimal Max { get; set; } = 100m;

    [Parameter]
    public decimal Min { get; set; }

    [Parameter]
    public Orientation Orientation { get; set; }

    [Parameter]
    public bool Range { get; set; }

    /// <summary>
    /// Step is a string, not a number, and is handed to RadzenSlider unchanged. With the default
    /// "1" and the default bounds, the slider has 101 selectable positions.
    /// </summary>
    [Parameter]
    public string Step { get; set; } = "1";

    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    [Inject]
    private IIconSet Icons { get; set; } = default!;

    [Inject]
    private DialogService DialogService { get; set; } = default!;

    /// <inheritdoc/>
    protected override void BuildRenderTree(RenderTreeBuilder __builder) {
        // The shell is opened first, and the slider is rendered inside its ChildContent fragment.
        // Each sequence number must stay fixed for its call so the renderer can match frames
        // between renders.
        __builder.OpenComponent<RzFormFieldShell>(0);
        __builder.AddComponentParameter(1, "Owner", RuntimeHelpers.TypeCheck<IRzFormField>(this));
        __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
            __builder2.OpenComponent<global::Radzen.Blazor.RadzenSlider<TValue>>(3);
            __builder2.AddComponentParameter(4, "Attributes", RuntimeHelpers.TypeCheck(Attributes));
            // Change is forwarded rather than handled here, so the component's consumer receives
            // each slider change directly.
            __builder2.AddComponentParameter(5, "Change", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<TValue>(this, Change)));
            __builder2.AddComponentParameter(6, "ContextMenu", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ContextMenu)));
            __builder2.AddComponentParameter(7, "Culture", RuntimeHelpers.TypeCheck(Culture));
            __builder2.AddComponentParameter(8, "Disabled", RuntimeHelpers.TypeCheck(Disabled));
            // FieldIdentifier and ValueExpression together tie the slider to its field in the
            // surrounding edit context.
            __builder2.AddComponentParameter(9, "FieldIdentifier", RuntimeHelpers.TypeCheck(FieldIdentifier));
            __builder2.AddComponentParameter(10, "Max", RuntimeHelpers.TypeCheck(Max));
            __builder2.AddComponentParameter(11, "Min", RuntimeHelpers.TypeCheck(Min));
            __builder2.AddComponentParameter(12, "Name", RuntimeHelpers.TypeCheck(Name));
            __builder2.AddComponentParameter(13, "Orientation", RuntimeHelpers.TypeCheck(Orientation));
            __builder2.AddComponentParameter(14, "Placeholder", RuntimeHelpers.TypeCheck(Placeholder));
            __builder2.AddComponentParameter(15, "Range", RuntimeHelpers.TypeCheck(Range));
            __builder2.AddComponentParameter(16, "Step", RuntimeHelpers.TypeCheck(Step));
            __builder2.AddComponentParameter(17, "Style", RuntimeHelpers.TypeCheck(Style));
            __builder2.AddComponentParameter(18, "TabIndex", RuntimeHelpers.TypeCheck(TabIndex));
            __builder2.AddComponentParameter(19, "UICulture", RuntimeHelpers.TypeCheck(UICulture));
            __builder2.AddComponentParameter(20, "Value", RuntimeHelpers.TypeCheck(Value));
            // ValueChanged is forwarded unchanged, so two-way binding of Value completes in the
            // parent, not in this component.
            __builder2.AddComponentParameter(21, "ValueChanged", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<TValue>(this, ValueChanged)));
            __builder2.AddComponentParameter(22, "ValueExpression", RuntimeHelpers.TypeCheck(ValueExpression));
            __builder2.AddComponentParameter(23, "Visible", RuntimeHelpers.TypeCheck(Visible));
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
    }
}
