namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field whose items show a property of the item as text.
/// </summary>
public interface IHasTextProperty
{
}
