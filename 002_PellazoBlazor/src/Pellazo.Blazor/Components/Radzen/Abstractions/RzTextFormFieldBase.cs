using Microsoft.AspNetCore.Components;
using Radzen;
using Radzen.Blazor;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Base class of the Radzen form fields with a text input.
/// </summary>
/// <typeparam name="TValue">The type of the bound value.</typeparam>
public abstract class RzTextFormFieldBase<TValue> : RzFormFieldBase<TValue>,
    IHasInputSize,
    IHasReadOnly
{
    /// <summary>
    /// Defaults to Off, so a field has to opt in to the browser's autocomplete.
    /// </summary>
    [Parameter]
    public AutoCompleteType AutoCompleteType { get; set; } = AutoCompleteType.Off;

    [Parameter]
    public bool Immediate { get; set; }

    [Parameter]
    public InputSize InputSize { get; set; } = InputSize.Medium;

    [Parameter]
    public bool ReadOnly { get; set; }
}
