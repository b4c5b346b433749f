namespace Pellazo.Blazor.Enumerations.Common;

/// <summary>
/// The size of a component.
/// </summary>
public enum ComponentSize
{
    /// <summary>Small.</summary>
    Small,

    /// <summary>Medium.</summary>
    Medium,

    /// <summary>Large.</summary>
    Large,
}
