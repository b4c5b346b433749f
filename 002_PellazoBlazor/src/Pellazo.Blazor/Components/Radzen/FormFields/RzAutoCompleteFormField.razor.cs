/*
 * Wraps a Radzen autocomplete text box in the shared form field shell for a string-valued field.
 * BuildRenderTree opens RzFormFieldShell, passes this component as its Owner through the
 * IRzFormField interface, and supplies BuildAutoComplete as the shell's ChildContent fragment.
 * That fragment copies this class's own parameters and those inherited from the searchable base
 * straight onto RadzenAutoComplete. Each callback is wrapped in a typed EventCallback, so Radzen's
 * value, search text and selection changes reach the callbacks held by this component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

public class RzAutoCompleteFormField : Abstractions.RzSearchableFormFieldBase<string>
{
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private Pellazo.Blazor.Icons.IIconSet Icons { get; set; } = default!;
    [Inject] private DialogService DialogService { get; set; } = default!;

    /// <summary>
    /// These defaults replace Radzen's own defaults, because BuildAutoComplete always sets every
    /// parameter, even when the value is null or false.
    /// </summary>
    [Parameter] public string InputType { get; set; } = "text";
    [Parameter] public int MinLength { get; set; } = 1;
    [Parameter] public EventCallback<object> Change { get; set; }
    [Parameter] public bool IsLoading { get; set; }
    [Parameter] public RenderFragment? LoadingTemplate { get; set; }
    [Parameter] public long? MaxLength { get; set; }
    [Parameter] public bool Multiline { get; set; }

    /// <summary>
    /// The shell gets this field through the IRzFormField interface and gets the autocomplete only
    /// as a deferred ChildContent fragment, so the Radzen control is built whenever the shell
    /// renders that fragment.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RzFormFieldShell>(0);
        builder.AddComponentParameter(1, "Owner", (Abstractions.IRzFormField)this);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildAutoComplete);
        builder.CloseComponent();
    }

    /// <summary>
    /// Sequence numbers are hard-coded literals so Blazor's diff can pair frames between renders.
    /// When adding a parameter, give it a new literal rather than computing numbers in a loop.
    /// </summary>
    private void BuildAutoComplete(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RadzenAutoComplete>(3);
        builder.AddComponentParameter(4, "Attributes", Attributes);
        // Change, ContextMenu, LoadData, SearchTextChanged, SelectedItemChanged and ValueChanged
        // are each converted with EventCallback.Factory, using this component as receiver. This
        // gives Radzen the exact callback type each parameter declares: object for Change and
        // SelectedItemChanged, and string for the search text and value.
        builder.AddComponentParameter(5, "Change", EventCallback.Factory.Create<object>(this, Change));
        builder.AddComponentParameter(6, "ContextMenu", EventCallback.Factory.Create<MouseEventArgs>(this, ContextMenu));
        builder.AddComponentParameter(7, "Culture", Culture);
        builder.AddComponentParameter(8, "Data", Data);
        builder.AddComponentParameter(9, "Disabled", Disabled);
        builder.AddComponentParameter(10, "EmptyTemplate", EmptyTemplate);
        builder.AddComponentParameter(11, "FieldIdentifier", FieldIdentifier);
        builder.AddComponentParameter(12, "FilterCaseSensitivity", FilterCaseSensitivity);
        builder.AddComponentParameter(13, "FilterDelay", FilterDelay);
        builder.AddComponentParameter(14, "FilterOperator", FilterOperator);
        builder.AddComponentParameter(15, "InputAttributes", InputAttributes);
        builder.AddComponentParameter(16, "InputSize", InputSize);
        builder.AddComponentParameter(17, "InputType", InputType);
        builder.AddComponentParameter(18, "IsLoading", IsLoading);
        builder.AddComponentParameter(19, "LoadData", EventCallback.Factory.Create<LoadDataArgs>(this, LoadData));
        builder.AddComponentParameter(20, "LoadingTemplate", LoadingTemplate);
        builder.AddComponentParameter(21, "MaxLength", MaxLength);
        builder.AddComponentParameter(22, "MinLength", MinLength);
        builder.AddComponentParameter(23, "Multiline", Multiline);
        builder.AddComponentParameter(24, "Name", Name);
        builder.AddComponentParameter(25, "OpenOnFocus", OpenOnFocus);
        builder.AddComponentParameter(26, "Placeholder", Placeholder);
        builder.AddComponentParameter(27, "PopupStyle", PopupStyle);
        builder.AddComponentParameter(28, "SearchText", SearchText);
        builder.AddComponentParameter(29, "SearchTextChanged", EventCallback.Factory.Create<string>(this, SearchTextChanged));
        builder.AddComponentParameter(30, "SelectedItem", SelectedItem);
        builder.AddComponentParameter(31, "SelectedItemChanged", EventCallback.Factory.Create<object>(this, SelectedItemChanged));
        builder.AddComponentParameter(32, "Style", Style);
        builder.AddComponentParameter(33, "TabIndex", TabIndex);
        builder.AddComponentParameter(34, "Template", Template);
        builder.AddComponentParameter(35, "TextProperty", TextProperty);
        builder.AddComponentParameter(36, "UICulture", UICulture);
        // Value, ValueChanged and ValueExpression go together. ValueExpression lets Radzen
        // identify the bound field for validation, and ValueChanged returns the edited string.
        builder.AddComponentParameter(37, "Value", Value);
        builder.AddComponentParameter(38, "ValueChanged", EventCallback.Factory.Create<string>(this, ValueChanged));
        builder.AddComponentParameter(39, "ValueExpression", ValueExpression);
        builder.AddComponentParameter(40, "Visible", Visible);
        builder.CloseComponent();
    }
}
