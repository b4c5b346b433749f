using Radzen;

namespace Pellazo.Blazor.Models.Radzen.Settings;

/// <summary>
/// Defaults of the form fields, used where a field does not set its own.
/// </summary>
public sealed class RzFormFieldSettings
{
    /// <summary>
    /// Gets or sets a value indicating whether the caption floats inside the field.
    /// </summary>
    public bool AllowFloatingLabel { get; set; } = true;

    /// <summary>
    /// Gets or sets the design variant of the fields.
    /// </summary>
    public Variant Variant { get; set; } = Variant.Outlined;
}
