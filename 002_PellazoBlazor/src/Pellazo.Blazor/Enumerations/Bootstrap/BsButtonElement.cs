namespace Pellazo.Blazor.Enumerations.Bootstrap;

/// <summary>
/// The HTML element a Bootstrap button is rendered as.
/// </summary>
public enum BsButtonElement
{
    /// <summary>A <c>&lt;button&gt;</c> element.</summary>
    Button,

    /// <summary>An <c>&lt;a&gt;</c> element with the button role.</summary>
    Link,
}
