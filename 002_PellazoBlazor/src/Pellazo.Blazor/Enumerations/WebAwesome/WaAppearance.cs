namespace Pellazo.Blazor.Enumerations.WebAwesome;

/// <summary>
/// Web Awesome appearances.
/// </summary>
public enum WaAppearance
{
    /// <summary>Accented.</summary>
    Accent,

    /// <summary>Filled.</summary>
    Filled,

    /// <summary>Filled with an outline.</summary>
    FilledOutlined,

    /// <summary>Outlined.</summary>
    Outlined,

    /// <summary>Plain.</summary>
    Plain,
}
