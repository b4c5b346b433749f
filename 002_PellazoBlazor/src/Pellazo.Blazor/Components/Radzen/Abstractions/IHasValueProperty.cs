namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field whose items take their value from a property of the item.
/// </summary>
public interface IHasValueProperty
{
}
