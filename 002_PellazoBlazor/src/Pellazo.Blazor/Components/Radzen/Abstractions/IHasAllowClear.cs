namespace Pellazo.Blazor.Components.Radzen.Abstractions;

/// <summary>
/// Marks a form field that lets the user clear its value.
/// </summary>
public interface IHasAllowClear
{
}
