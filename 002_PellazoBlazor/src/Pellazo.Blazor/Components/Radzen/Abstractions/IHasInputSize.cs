namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field with an input size.
/// </summary>
public interface IHasInputSize
{
}
