namespace Pellazo.Blazor.Enumerations.WebAwesome;

/// <summary>
/// Web Awesome theme variants.
/// </summary>
public enum WaVariant
{
    /// <summary>The brand colour.</summary>
    Brand,

    /// <summary>The neutral colour.</summary>
    Neutral,

    /// <summary>The success colour.</summary>
    Success,

    /// <summary>The warning colour.</summary>
    Warning,

    /// <summary>The danger colour.</summary>
    Danger,
}
