/*
 * Renders a RadzenSwitch in a horizontal, centre-aligned RzStack inside an RzFormFieldShell, which
 * receives this component as its IRzFormField owner. A RadzenLabel follows the switch when
 * LabelText is set. The bound value is always bool, and toggles go back out through the forwarded
 * Change and ValueChanged callbacks. On each render, MergedAttributes builds a fresh copy of the
 * inherited Attributes with fixed margin classes appended to its class entry. Only the switch
 * receives that copy; the label gets the original Attributes. The label is linked to the switch
 * through Name.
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
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

/// <summary>
/// A form field wrapper for RadzenSwitch with <see cref="IRzFormField"/>
/// integration. Provides boolean toggle within a managed form field context
/// with consistent rendering and behavior.
/// </summary>
public class RzSwitchFormField : RzFormFieldBase<bool>
{
    /// <summary>
    /// Margin classes that every rendered switch gets, appended after any class the caller
    /// supplied.
    /// </summary>
    private const string RequiredCssClasses = "rz-m-2 rz-mt-3";

    [Parameter]
    public EventCallback<bool> Change { get; set; }

    /// <summary>
    /// Forwarded to RadzenSwitch separately from Attributes and never merged with the margin
    /// classes.
    /// </summary>
    [Parameter]
    public IReadOnlyDictionary<string, object>? InputAttributes { get; set; }

    /// <summary>
    /// A null, empty or whitespace value suppresses the label completely.
    /// </summary>
    [Parameter]
    public string? LabelText { get; set; }

    [Parameter]
    public TextStyle? LabelTextStyle { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    /// <summary>
    /// Recomputed on every read, so each render builds a new dictionary and the caller's Attributes
    /// are never modified.
    /// </summary>
    private IReadOnlyDictionary<string, object>? MergedAttributes {
        get {
            // The case-insensitive comparer lets a caller's "Class" or "CLASS" key be found and
            // extended instead of producing a second class entry. If Attributes holds two keys
            // that differ only by case, this copy throws.
            var attributes = Attributes is null
                ? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, object>(Attributes, StringComparer.OrdinalIgnoreCase);
            string? existingClass = null;
            // A class entry with a null value is treated the same as a missing one.
            if (attributes.TryGetValue("class", out var classValue)) {
                existingClass = classValue?.ToString();
            }
            // Example: Class = "wide" becomes "wide rz-m-2 rz-mt-3", stored under the caller's
            // existing key. A missing, null or whitespace class becomes just "rz-m-2 rz-mt-3".
            attributes["class"] = string.IsNullOrWhiteSpace(existingClass)
                ? RequiredCssClasses
                : existingClass + " " + RequiredCssClasses;
            return attributes;
        }
    }

    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    [Inject]
    private IIconSet Icons { get; set; } = default!;

    [Inject]
    private DialogService DialogService { get; set; } = default!;

    /// <inheritdoc/>
    protected override void BuildRenderTree(RenderTreeBuilder __builder) {
        __builder.OpenComponent<RzFormFieldShell>(0);
        __builder.AddComponentParameter(1, "Owner", RuntimeHelpers.TypeCheck<IRzFormField>(this));
        __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
            __builder2.OpenComponent<RzStack>(3);
            // Centre alignment in a horizontal stack keeps the label vertically level with the
            // switch beside it.
            __builder2.AddComponentParameter(4, "AlignItems", RuntimeHelpers.TypeCheck(global::Radzen.AlignItems.Center));
            __builder2.AddComponentParameter(5, "Orientation", RuntimeHelpers.TypeCheck(global::Radzen.Orientation.Horizontal));
            __builder2.AddAttribute(6, "ChildContent", (RenderFragment)((__builder3) => {
                __builder3.OpenComponent<global::Radzen.Blazor.RadzenSwitch>(7);
                // Only the switch gets the merged attributes; the label below receives the
                // unmodified Attributes and so carries no margin classes.
                __builder3.AddComponentParameter(8, "Attributes", RuntimeHelpers.TypeCheck(MergedAttributes));
                __builder3.AddComponentParameter(9, "Change", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<bool>(this, Change)));
                __builder3.AddComponentParameter(10, "ContextMenu", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ContextMenu)));
                __builder3.AddComponentParameter(11, "Culture", RuntimeHelpers.TypeCheck(Culture));
                __builder3.AddComponentParameter(12, "Disabled", RuntimeHelpers.TypeCheck(Disabled));
                __builder3.AddComponentParameter(13, "FieldIdentifier", RuntimeHelpers.TypeCheck(FieldIdentifier));
                __builder3.AddComponentParameter(14, "InputAttributes", RuntimeHelpers.TypeCheck(InputAttributes));
                __builder3.AddComponentParameter(15, "Name", RuntimeHelpers.TypeCheck(Name));
                __builder3.AddComponentParameter(16, "Placeholder", RuntimeHelpers.TypeCheck(Placeholder));
                // ReadOnly is declared on this component and passed through alongside the
                // inherited Disabled flag.
                __builder3.AddComponentParameter(17, "ReadOnly", RuntimeHelpers.TypeCheck(ReadOnly));
                __builder3.AddComponentParameter(18, "Style", RuntimeHelpers.TypeCheck(Style));
                __builder3.AddComponentParameter(19, "TabIndex", RuntimeHelpers.TypeCheck(TabIndex));
                __builder3.AddComponentParameter(20, "UICulture", RuntimeHelpers.TypeCheck(UICulture));
                __builder3.AddComponentParameter(21, "Value", RuntimeHelpers.TypeCheck(Value));
                __builder3.AddComponentParameter(22, "ValueChanged", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<bool>(this, ValueChanged)));
                __builder3.AddComponentParameter(23, "ValueExpression", RuntimeHelpers.TypeCheck(ValueExpression));
                __builder3.AddComponentParameter(24, "Visible", RuntimeHelpers.TypeCheck(Visible));
                __builder3.CloseComponent();
                // The label is added after the switch, inside the same stack, so it renders to the
                // switch's right.
                if (!string.IsNullOrWhiteSpace(LabelText)) {
                    __builder3.OpenComponent<global::Radzen.Blazor.RadzenLabel>(25);
                    __builder3.AddComponentParameter(26, "Attributes", RuntimeHelpers.TypeCheck(Attributes));
                    // Component receives Name, which is how RadzenLabel associates itself with the
                    // switch rendered above it.
                    __builder3.AddComponentParameter(27, "Component", RuntimeHelpers.TypeCheck(Name));
                    __builder3.AddComponentParameter(28, "ContextMenu", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ContextMenu)));
                    __builder3.AddComponentParameter(29, "Culture", RuntimeHelpers.TypeCheck(Culture));
                    __builder3.AddComponentParameter(30, "Style", RuntimeHelpers.TypeCheck(Style));
                    __builder3.AddComponentParameter(31, "Text", RuntimeHelpers.TypeCheck(LabelText));
                    __builder3.AddComponentParameter(32, "TextStyle", RuntimeHelpers.TypeCheck(LabelTextStyle));
                    __builder3.AddComponentParameter(33, "UICulture", RuntimeHelpers.TypeCheck(UICulture));
                    __builder3.AddComponentParameter(34, "Visible", RuntimeHelpers.TypeCheck(Visible));
                    __builder3.CloseComponent();
                }
            }));
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
    }
}
