namespace Pellazo.Blazor.Enumerations.Common;

/// <summary>
/// The component libraries the unified components render.
/// </summary>
[Flags]
public enum ComponentSources
{
    /// <summary>Bootstrap markup.</summary>
    Bootstrap = 1,

    /// <summary>Web Awesome markup.</summary>
    WebAwesome = 2,

    /// <summary>Both Bootstrap and Web Awesome markup.</summary>
    All = Bootstrap | WebAwesome,
}
