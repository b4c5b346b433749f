/*
 * Abstract generic base for choice-style form fields such as lists of radio buttons or check
 * boxes. It adds parameters for the bound item source, the names of the item properties that
 * supply each option's text, value and disabled state, inline item content, and the flex layout of
 * the options. It holds no logic, so derived components decide how these values are rendered.
 */
using Microsoft.AspNetCore.Components;
using Radzen;

using Ms = Pellazo.Blazor.Models.Radzen.Settings;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

public abstract class RzChoiceFormFieldBase<TValue> : RzFormFieldBase<TValue>,
    IHasData,
    IHasDisabledProperty,
    IHasTextProperty,
    IHasValueProperty
{
    [Parameter]
    public System.Collections.IEnumerable? Data { get; set; }

    [Parameter]
    public string? DisabledProperty { get; set; }

    [Parameter]
    public AlignItems AlignItems { get; set; } = AlignItems.Start;


    [Parameter]
    public string? Gap { get; set; }

    [Parameter]
    public RenderFragment? Items { get; set; }

    [Parameter]
    public JustifyContent JustifyContent { get; set; } = JustifyContent.Start;

    [Parameter]
    public Orientation Orientation { get; set; }

    [Parameter]
    public string? TextProperty { get; set; }

    [Parameter]
    public string? ValueProperty { get; set; }

    /// <summary>
    /// Defaults to wrapping, so options flow onto new lines unless a caller turns it off.
    /// </summary>
    [Parameter]
    public FlexWrap Wrap { get; set; } = FlexWrap.Wrap;
}
