namespace Pellazo.Blazor.Enumerations.Radzen;

/// <summary>
/// The theme colour of a text or its background.
/// </summary>
public enum TextColorStyle
{
    /// <summary>No colour.</summary>
    Base,

    /// <summary>Danger.</summary>
    Danger,

    /// <summary>Info.</summary>
    Info,

    /// <summary>Primary.</summary>
    Primary,

    /// <summary>Secondary.</summary>
    Secondary,

    /// <summary>Success.</summary>
    Success,

    /// <summary>Warning.</summary>
    Warning,
}
