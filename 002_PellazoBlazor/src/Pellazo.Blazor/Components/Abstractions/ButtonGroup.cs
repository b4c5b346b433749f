using Pellazo.Blazor.Models.ViewModels.Abstractions;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the button group components of the component libraries.
/// </summary>
/// <typeparam name="T">The type of the button group view model.</typeparam>
public abstract class ButtonGroup<T> : UwViewModelComponent<T>
    where T : BaseViewModel, new()
{
}
