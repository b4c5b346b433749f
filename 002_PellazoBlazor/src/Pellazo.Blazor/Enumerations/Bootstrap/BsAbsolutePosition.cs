namespace Pellazo.Blazor.Enumerations.Bootstrap;

/// <summary>
/// Bootstrap absolute positions of an element on the edge of its parent.
/// </summary>
public enum BsAbsolutePosition
{
    /// <summary>Not positioned.</summary>
    None,

    /// <summary>Top centre.</summary>
    Top,

    /// <summary>Top start corner.</summary>
    TopStart,

    /// <summary>Top end corner.</summary>
    TopEnd,

    /// <summary>Bottom centre.</summary>
    Bottom,

    /// <summary>Bottom start corner.</summary>
    BottomStart,

    /// <summary>Bottom end corner.</summary>
    BottomEnd,

    /// <summary>Middle of the start edge.</summary>
    Start,

    /// <summary>Middle of the end edge.</summary>
    End,
}
