namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field that lists items from a data source.
/// </summary>
public interface IHasData
{
}
