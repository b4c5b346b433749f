namespace Pellazo.Blazor.Enumerations.Radzen;

/// <summary>
/// How a width is applied to a component.
/// </summary>
public enum WidthMode
{
    /// <summary>As <c>min-width</c>.</summary>
    Minimum,

    /// <summary>As <c>width</c>.</summary>
    Exact,

    /// <summary>As <c>max-width</c>.</summary>
    Maximum,
}
