/*
 * Renders a Radzen dropdown inside the shared form-field shell, following the same two-step
 * pattern as the date picker. BuildRenderTree creates RzFormFieldShell with this component as
 * Owner and BuildDropDown as child content. BuildDropDown forwards parameters to
 * RadzenDropDown<TValue>. Data, TextProperty and ValueProperty come from the base's Effective
 * members rather than raw parameters, so whatever the base resolves for them is what the dropdown
 * receives. Value, SearchText and SelectedItem each travel with their Changed callback, so all
 * three stay bindable from outside.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using Pellazo.Blazor.Components.Radzen.Abstractions;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

/// <summary>
/// A dropdown form field built on <see cref="RzDropDownFormFieldBase{TValue}"/>.
/// TValue is the bound value type.
/// </summary>
public class RzDropDownFormField<TValue> : RzDropDownFormFieldBase<TValue>
{
    /// <summary>
    /// Defaults to an empty string rather than null, so the dropdown always receives a string here.
    /// </summary>
    [Parameter]
    public string FilterPlaceholder { get; set; } = string.Empty;

    [Parameter]
    public EventCallback<object> Change { get; set; } = default!;

    [Parameter]
    public bool ClearSearchAfterSelection { get; set; }

    [Parameter]
    public EventCallback Close { get; set; } = default!;

    [Parameter]
    public AutoCompleteType FilterAutoCompleteType { get; set; } = default!;

    /// <summary>
    /// Declared on this class, and it is this property that BuildDropDown forwards as ReadOnly.
    /// </summary>
    [Parameter]
    public bool ReadOnly { get; set; } = default!;

    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    [Inject]
    private Pellazo.Blazor.Icons.IIconSet Icons { get; set; } = default!;

    [Inject]
    private DialogService DialogService { get; set; } = default!;

    /// <summary>
    /// Emits only the shell, using sequence numbers 0 to 2. The dropdown is produced later, when
    /// the shell renders its ChildContent delegate.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RzFormFieldShell>(0);
        builder.AddComponentParameter(1, "Owner", (IRzFormField)this);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildDropDown);
        builder.CloseComponent();
    }

    /// <summary>
    /// Sequence numbers are fixed literals in source order so Blazor's diff can match frames
    /// between renders. New parameters need a fresh constant.
    /// </summary>
    private void BuildDropDown(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RadzenDropDown<TValue>>(3);
        builder.AddComponentParameter(4, "AllowClear", AllowClear);
        builder.AddComponentParameter(5, "AllowFiltering", AllowFiltering);
        builder.AddComponentParameter(6, "AllowSelectAll", AllowSelectAll);
        builder.AddComponentParameter(7, "AllowVirtualization", AllowVirtualization);
        builder.AddComponentParameter(8, "Attributes", this.Attributes);
        builder.AddComponentParameter(9, "Change", Change);
        builder.AddComponentParameter(10, "Chips", Chips);
        builder.AddComponentParameter(11, "ClearSearchAfterSelection", ClearSearchAfterSelection);
        builder.AddComponentParameter(12, "Close", Close);
        builder.AddComponentParameter(13, "ContextMenu", ContextMenu);
        builder.AddComponentParameter(14, "Count", Count);
        builder.AddComponentParameter(15, "Culture", Culture);
        // Uses EffectiveData instead of a raw data parameter, so items shown are those the base
        // exposes through that member.
        builder.AddComponentParameter(16, "Data", EffectiveData);
        builder.AddComponentParameter(17, "Disabled", Disabled);
        builder.AddComponentParameter(18, "DisabledProperty", DisabledProperty);
        builder.AddComponentParameter(19, "EmptyTemplate", EmptyTemplate);
        builder.AddComponentParameter(20, "FieldIdentifier", FieldIdentifier);
        builder.AddComponentParameter(21, "FilterAsYouType", FilterAsYouType);
        builder.AddComponentParameter(22, "FilterAutoCompleteType", FilterAutoCompleteType);
        builder.AddComponentParameter(23, "FilterCaseSensitivity", FilterCaseSensitivity);
        builder.AddComponentParameter(24, "FilterDelay", FilterDelay);
        builder.AddComponentParameter(25, "FilterOperator", FilterOperator);
        builder.AddComponentParameter(26, "FilterPlaceholder", FilterPlaceholder);
        builder.AddComponentParameter(27, "FooterTemplate", FooterTemplate);
        builder.AddComponentParameter(28, "HeaderTemplate", HeaderTemplate);
        builder.AddComponentParameter(29, "InputAttributes", InputAttributes);
        builder.AddComponentParameter(30, "InputSize", InputSize);
        builder.AddComponentParameter(31, "ItemComparer", ItemComparer);
        builder.AddComponentParameter(32, "LoadData", LoadData);
        builder.AddComponentParameter(33, "MaxSelectedLabels", MaxSelectedLabels);
        builder.AddComponentParameter(34, "Multiple", Multiple);
        builder.AddComponentParameter(35, "Name", Name);
        builder.AddComponentParameter(36, "OpenOnFocus", OpenOnFocus);
        builder.AddComponentParameter(37, "OpenPopupKey", OpenPopupKey);
        builder.AddComponentParameter(38, "PageSize", PageSize);
        builder.AddComponentParameter(39, "Placeholder", Placeholder);
        builder.AddComponentParameter(40, "PopupStyle", PopupStyle);
        builder.AddComponentParameter(41, "ReadOnly", ReadOnly);
        builder.AddComponentParameter(42, "RemoveChipTitle", RemoveChipTitle);
        builder.AddComponentParameter(43, "ResetSelectedIndexOnFilter", ResetSelectedIndexOnFilter);
        // Always an empty string. A caller cannot set the search box's aria label through this
        // component.
        builder.AddComponentParameter(44, "SearchAriaLabel", "");
        // SearchText and SearchTextChanged form a pair. When a consumer binds both, filter text
        // typed into the dropdown flows back to that consumer.
        builder.AddComponentParameter(45, "SearchText", SearchText);
        builder.AddComponentParameter(46, "SearchTextChanged", SearchTextChanged);
        // SelectedItem and SelectedItemChanged expose the whole chosen item, alongside Value,
        // which holds the value taken through ValueProperty.
        builder.AddComponentParameter(47, "SelectedItem", SelectedItem);
        builder.AddComponentParameter(48, "SelectedItemChanged", SelectedItemChanged);
        builder.AddComponentParameter(49, "SelectedItemsText", SelectedItemsText);
        builder.AddComponentParameter(50, "Separator", Separator);
        builder.AddComponentParameter(51, "ShowValueTemplateOnEmpty", ShowValueTemplateOnEmpty);
        builder.AddComponentParameter(52, "Style", Style);
        builder.AddComponentParameter(53, "TabIndex", TabIndex);
        builder.AddComponentParameter(54, "Template", Template);
        // Text and value property names come from the base's Effective members, matching the Data
        // passed above.
        builder.AddComponentParameter(55, "TextProperty", EffectiveTextProperty);
        builder.AddComponentParameter(56, "UICulture", UICulture);
        builder.AddComponentParameter(57, "Value", Value);
        builder.AddComponentParameter(58, "ValueChanged", ValueChanged);
        builder.AddComponentParameter(59, "ValueExpression", ValueExpression);
        builder.AddComponentParameter(60, "ValueProperty", EffectiveValueProperty);
        builder.AddComponentParameter(61, "ValueTemplate", ValueTemplate);
        builder.AddComponentParameter(62, "VirtualizationOverscanCount", VirtualizationOverscanCount);
        builder.AddComponentParameter(63, "Visible", Visible);
        builder.CloseComponent();
    }
}
