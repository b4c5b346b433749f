/*
 * Declares the parameters shared by Radzen form fields that search a list of items: the data
 * source, filtering, templates, search text and selected item, added to those of RzFormFieldBase.
 * The marker interfaces let code tell these fields apart by what they offer.
 */
using Microsoft.AspNetCore.Components;
using Radzen;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Base class of the Radzen form fields that search a list of items.
/// </summary>
/// <typeparam name="TValue">The type of the bound value.</typeparam>
public abstract class RzSearchableFormFieldBase<TValue> : RzFormFieldBase<TValue>,
    IHasData,
    IHasInputAttributes,
    IHasInputSize,
    IHasTextProperty
{
    /// <summary>
    /// Untyped, so a sequence of any item type can be bound.
    /// </summary>
    [Parameter]
    public System.Collections.IEnumerable? Data { get; set; }

    [Parameter]
    public RenderFragment? EmptyTemplate { get; set; }

    [Parameter]
    public FilterCaseSensitivity FilterCaseSensitivity { get; set; } = FilterCaseSensitivity.Default;

    /// <summary>
    /// Defaults to 500 milliseconds of waiting after typing before filtering.
    /// </summary>
    [Parameter]
    public int FilterDelay { get; set; } = 500;

    [Parameter]
    public StringFilterOperator FilterOperator { get; set; } = StringFilterOperator.Contains;

    [Parameter]
    public IReadOnlyDictionary<string, object>? InputAttributes { get; set; }

    [Parameter]
    public InputSize InputSize { get; set; } = InputSize.Medium;

    [Parameter]
    public EventCallback<LoadDataArgs> LoadData { get; set; }

    [Parameter]
    public bool OpenOnFocus { get; set; }

    [Parameter]
    public string? PopupStyle { get; set; }

    /// <summary>
    /// Paired with SearchTextChanged so the search text can be bound two-way.
    /// </summary>
    [Parameter]
    public string? SearchText { get; set; }

    [Parameter]
    public EventCallback<string> SearchTextChanged { get; set; }

    /// <summary>
    /// Paired with SelectedItemChanged for two-way binding of the chosen item.
    /// </summary>
    [Parameter]
    public object? SelectedItem { get; set; }

    [Parameter]
    public EventCallback<object> SelectedItemChanged { get; set; }

    [Parameter]
    public RenderFragment<dynamic>? Template { get; set; }

    [Parameter]
    public string? TextProperty { get; set; }
}
