namespace Pellazo.Blazor.Enumerations.Radzen;

/// <summary>
/// The colour style of a card, written as a <c>uw-rz-card-*</c> class.
/// </summary>
public enum CardStyle
{
    /// <summary>No colour.</summary>
    Base,

    /// <summary>Danger.</summary>
    Danger,

    /// <summary>Dark.</summary>
    Dark,

    /// <summary>Info.</summary>
    Info,

    /// <summary>Light.</summary>
    Light,

    /// <summary>Primary.</summary>
    Primary,

    /// <summary>Secondary.</summary>
    Secondary,

    /// <summary>Success.</summary>
    Success,

    /// <summary>Warning.</summary>
    Warning,
}
