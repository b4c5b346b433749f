namespace Pellazo.Blazor.Enumerations.Common;

/// <summary>
/// The HTML type of a button.
/// </summary>
public enum ButtonType
{
    /// <summary>A plain button.</summary>
    Button,

    /// <summary>Submits the surrounding form.</summary>
    Submit,

    /// <summary>Resets the surrounding form.</summary>
    Reset,
}
