namespace Pellazo.Blazor.Enumerations.WebAwesome;

/// <summary>
/// Web Awesome effects that draw attention to a badge.
/// </summary>
public enum WaAttention
{
    /// <summary>No effect.</summary>
    None,

    /// <summary>The badge pulses.</summary>
    Pulse,

    /// <summary>The badge bounces.</summary>
    Bounce,
}
