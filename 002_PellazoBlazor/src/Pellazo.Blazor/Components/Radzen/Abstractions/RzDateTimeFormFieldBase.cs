/*
 * Abstract base for date and time form fields that adds Radzen picker parameters: clearing, typed
 * input, inline display, input attributes and size, read-only mode, popup rendering, and step
 * values for hours, minutes and seconds. It holds no logic. AllowInput defaults to true, the step
 * strings default to empty, and size defaults to medium.
 */
using Microsoft.AspNetCore.Components;
using Radzen;

using Ms = Pellazo.Blazor.Models.Radzen.Settings;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

public abstract class RzDateTimeFormFieldBase<TValue> : RzFormFieldBase<TValue>,
    IHasAllowClear,
    IHasInputAttributes,
    IHasInputSize,
    IHasReadOnly
{
    [Parameter]
    public bool AllowClear { get; set; }

    [Parameter]
    public bool AllowInput { get; set; } = true;

    [Parameter]
    public bool Inline { get; set; }

    [Parameter]
    public IReadOnlyDictionary<string, object>? InputAttributes { get; set; }

    [Parameter]
    public string HoursStep { get; set; } = string.Empty;

    [Parameter]
    public string InputClass { get; set; } = string.Empty;

    [Parameter]
    public InputSize InputSize { get; set; } = InputSize.Medium;

    [Parameter]
    public string MinutesStep { get; set; } = string.Empty;

    /// <summary>
    /// The popup defaults to on-demand rendering.
    /// </summary>
    [Parameter]
    public PopupRenderMode PopupRenderMode { get; set; } = PopupRenderMode.OnDemand;

    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public string SecondsStep { get; set; } = string.Empty;
}
