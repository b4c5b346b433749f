using Pellazo.Blazor.Models.ViewModels.Abstractions;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the breadcrumb item components of the component libraries.
/// </summary>
/// <typeparam name="T">The type of the breadcrumb item view model.</typeparam>
public abstract class BreadcrumbItem<T> : UwViewModelComponent<T>
    where T : BaseViewModel, new()
{
}
