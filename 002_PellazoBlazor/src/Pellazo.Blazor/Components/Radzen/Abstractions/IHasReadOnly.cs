namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field that can be read-only.
/// </summary>
public interface IHasReadOnly
{
}
