using Microsoft.AspNetCore.Components;
using Radzen;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// A Radzen form field as the <c>RzFormFieldShell</c> renders it: caption, start and end content, and the required validator.
/// </summary>
public interface IRzFormField
{
    /// <summary>
    /// Gets the content shown at the start of the field; replaces <see cref="StartIcon"/>.
    /// </summary>
    RenderFragment? Start { get; }

    /// <summary>
    /// Gets the icon shown at the start of the field.
    /// </summary>
    string? StartIcon { get; }

    /// <summary>
    /// Gets the content shown at the end of the field; replaces <see cref="EndIcon"/>.
    /// </summary>
    RenderFragment? End { get; }

    /// <summary>
    /// Gets the icon shown at the end of the field.
    /// </summary>
    string? EndIcon { get; }

    /// <summary>
    /// Gets a value indicating whether the field must have a value.
    /// </summary>
    bool Required { get; }

    /// <summary>
    /// Gets the name of the input, which the validators refer to.
    /// </summary>
    string? Name { get; }

    /// <summary>
    /// Gets the caption of the field.
    /// </summary>
    string? Text { get; }

    /// <summary>
    /// Gets whether the caption floats: the field's own setting, else the application's form field settings.
    /// </summary>
    bool EffectiveAllowFloatingLabel { get; }

    /// <summary>
    /// Gets the design variant: the field's own setting, else the application's form field settings.
    /// </summary>
    Variant EffectiveVariant { get; }

    /// <summary>
    /// Gets the localized text of the required validator.
    /// </summary>
    /// <returns>The text, naming the field by its caption.</returns>
    string GetRequiredValidatorText();
}
