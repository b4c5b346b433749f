namespace Pellazo.Blazor.Enumerations.Unified;

/// <summary>
/// The sides of an element that get a margin.
/// </summary>
[Flags]
public enum Margins
{
    /// <summary>No margin.</summary>
    None = 0,

    /// <summary>Top margin.</summary>
    Top = 1,

    /// <summary>Bottom margin.</summary>
    Bottom = 2,

    /// <summary>Start margin.</summary>
    Start = 4,

    /// <summary>End margin.</summary>
    End = 8,
}
