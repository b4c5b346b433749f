namespace Pellazo.Blazor.Enumerations.Radzen;

/// <summary>
/// The size of an icon, written as a <c>uw-rz-icon-size-*</c> class.
/// </summary>
public enum IconSize
{
    /// <summary>Medium.</summary>
    Medium,

    /// <summary>Small.</summary>
    Small,

    /// <summary>Large.</summary>
    Large,
}
