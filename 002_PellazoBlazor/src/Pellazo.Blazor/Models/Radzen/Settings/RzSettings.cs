namespace Pellazo.Blazor.Models.Radzen.Settings;

/// <summary>
/// Application-wide settings of the Radzen components, bound from the <c>RzSettings</c> configuration section.
/// </summary>
public sealed class RzSettings
{
    #region Constructors

    /// <summary>
    /// Creates settings with the default values.
    /// </summary>
    public RzSettings()
    {
    }

    /// <summary>
    /// Creates a copy of <paramref name="other"/> whose nested settings are copies too.
    /// </summary>
    /// <param name="other">The settings to copy.</param>
    public RzSettings(RzSettings other)
    {
        // New nested objects are created so that changing the copy never reaches the source. The
        // source and each of its nested settings must be non-null, or this throws.
        FormFields = new RzFormFieldSettings
        {
            AllowFloatingLabel = other.FormFields.AllowFloatingLabel,
            Variant = other.FormFields.Variant,
        };
        Icons = new RzIconSettings
        {
            ImplementingType = other.Icons.ImplementingType,
        };
        // A property added to a nested settings class must be copied here too, or the copy
        // silently falls back to that property's default.
        Stacks = new RzStackSettings
        {
            HorizontalGap = other.Stacks.HorizontalGap,
            VerticalGap = other.Stacks.VerticalGap,
        };
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the settings of the form fields.
    /// </summary>
    public RzFormFieldSettings FormFields { get; set; } = new();

    /// <summary>
    /// Gets or sets the settings of the icon set.
    /// </summary>
    public RzIconSettings Icons { get; set; } = new();

    /// <summary>
    /// Gets or sets the settings of the stacks.
    /// </summary>
    public RzStackSettings Stacks { get; set; } = new();

    #endregion
}
