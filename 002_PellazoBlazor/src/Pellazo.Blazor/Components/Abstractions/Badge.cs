using Pellazo.Blazor.Models.ViewModels.Abstractions;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the badge components of the component libraries.
/// </summary>
/// <typeparam name="T">The type of the badge view model.</typeparam>
public abstract class Badge<T> : UwViewModelComponent<T>
    where T : BaseViewModel, new()
{
}
