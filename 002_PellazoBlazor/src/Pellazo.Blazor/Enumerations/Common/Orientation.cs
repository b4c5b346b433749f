namespace Pellazo.Blazor.Enumerations.Common;

/// <summary>
/// The layout direction of a group of components.
/// </summary>
public enum Orientation
{
    /// <summary>Side by side.</summary>
    Horizontal,

    /// <summary>Stacked.</summary>
    Vertical,
}
