namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field that passes attributes to its inner input element.
/// </summary>
public interface IHasInputAttributes
{
}
