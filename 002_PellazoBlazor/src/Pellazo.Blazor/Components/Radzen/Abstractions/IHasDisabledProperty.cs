namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field whose items can be disabled through a property of the item.
/// </summary>
public interface IHasDisabledProperty
{
}
