namespace Pellazo.Blazor.Attributes;

/// <summary>
/// Marks a routable page that is rendered interactively on the server without prerendering.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
public sealed class DisablePrerenderingAttribute : Attribute
{
}
