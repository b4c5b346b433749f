/*
 * Defines the parameters shared by form fields that wrap a Radzen input, and resolves two of them
 * against injected defaults. AllowFloatingLabel and Variant are nullable so that a field can leave
 * them unset. When they are unset, the Effective properties read the matching value from
 * RzFormFieldSettings. GetRequiredValidatorText builds the localized required-field message with
 * the field's caption, using the shared GetValidatorText helper.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Pellazo.Blazor.Models.Radzen.Settings;
using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Base class of the Radzen form fields: holds the parameters every wrapped Radzen input shares,
/// and the caption, icons and validator texts that <c>RzFormFieldShell</c> renders around the input.
/// </summary>
/// <typeparam name="TValue">The type of the bound value.</typeparam>
public abstract class RzFormFieldBase<TValue> : ComponentBase, IRzFormField
{
    [Parameter, EditorRequired] public string? Name { get; set; }

    [Parameter, EditorRequired] public string? Text { get; set; }

    [Parameter] public string? StartIcon { get; set; }

    [Parameter] public bool Required { get; set; }

    [Parameter] public TValue? Value { get; set; }

    [Parameter] public EventCallback<TValue?> ValueChanged { get; set; }

    [Parameter] public Expression<Func<TValue>>? ValueExpression { get; set; }

    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object>? Attributes { get; set; }

    /// <summary>
    /// Null means this field makes no choice, so EffectiveAllowFloatingLabel uses the injected
    /// setting; true or false overrides that setting.
    /// </summary>
    [Parameter] public bool? AllowFloatingLabel { get; set; }

    [Parameter] public EventCallback<MouseEventArgs> ContextMenu { get; set; }

    [Parameter] public CultureInfo? Culture { get; set; }

    [Parameter] public bool Disabled { get; set; }

    [Parameter] public RenderFragment? End { get; set; }

    [Parameter] public string? EndIcon { get; set; }

    [Parameter] public FieldIdentifier FieldIdentifier { get; set; }

    [Parameter] public string? Placeholder { get; set; }

    [Parameter] public RenderFragment? Start { get; set; }

    [Parameter] public string? Style { get; set; }

    [Parameter] public int TabIndex { get; set; }

    [Parameter] public CultureInfo? UICulture { get; set; }

    [Parameter] public Variant? Variant { get; set; }

    /// <summary>
    /// Defaults to true, so a field shows unless a caller sets it to false.
    /// </summary>
    [Parameter] public bool Visible { get; set; } = true;

    /// <summary>
    /// Resolved through dependency injection and read by both Effective properties, so
    /// RzFormFieldSettings must be registered before a field is created.
    /// </summary>
    [Inject] private RzFormFieldSettings FormFieldSettings { get; set; } = default!;

    /// <inheritdoc />
    public bool EffectiveAllowFloatingLabel => AllowFloatingLabel ?? FormFieldSettings.AllowFloatingLabel;

    /// <inheritdoc />
    public Variant EffectiveVariant => Variant ?? FormFieldSettings.Variant;

    /// <inheritdoc />
    public string GetRequiredValidatorText()
    {
        // The caption falls back from Text to Name to an empty string: with Text null and Name
        // "email", "email" goes into the message.
        return GetValidatorText(Localization.FieldRequiredMessage0, Text ?? Name ?? string.Empty);
    }

    /// <summary>
    /// Uses string.Format with the current culture; a format string that refers to more arguments
    /// than are given throws FormatException.
    /// </summary>
    protected static string GetValidatorText(string localisedFormatString, params object[] args)
    {
        return string.Format(localisedFormatString, args);
    }
}
