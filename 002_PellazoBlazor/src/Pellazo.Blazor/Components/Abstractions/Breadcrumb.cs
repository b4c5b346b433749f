using Pellazo.Blazor.Models.ViewModels.Abstractions;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the breadcrumb components of the component libraries.
/// </summary>
/// <typeparam name="T">The type of the breadcrumb view model.</typeparam>
public abstract class Breadcrumb<T> : UwViewModelComponent<T>
    where T : BaseViewModel, new()
{
}
