namespace Pellazo.Blazor.Enumerations.Bootstrap;

/// <summary>
/// Bootstrap button variants, written as <c>btn-*</c> or <c>btn-outline-*</c> classes.
/// </summary>
public enum BsButtonVariant
{
    /// <summary>No variant class.</summary>
    None,

    /// <summary>The primary button.</summary>
    Primary,

    /// <summary>The info button.</summary>
    Info,

    /// <summary>The success button.</summary>
    Success,

    /// <summary>The warning button.</summary>
    Warning,

    /// <summary>The danger button.</summary>
    Danger,
}
