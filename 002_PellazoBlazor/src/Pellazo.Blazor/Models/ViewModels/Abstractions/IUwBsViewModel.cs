namespace Pellazo.Blazor.Models.ViewModels.Abstractions;

/// <summary>
/// Represents a Bootstrap-specific view model that extends <see cref="IUwViewModel{TSelf, TWaViewModel}"/> to provide properties and methods that are relevant for Bootstrap components and infrastructure.
/// </summary>
/// <typeparam name="TSelf">The type of the view model, allowing for method chaining and fluent configuration.</typeparam>
/// <typeparam name="TWaViewModel">The type of the Web Awesome view model that this Bootstrap view model can be converted to.</typeparam>
internal interface IUwBsViewModel<TSelf, TWaViewModel> : IUwViewModel<TSelf, TWaViewModel> 
    where TSelf : class, IUwBsViewModel<TSelf, TWaViewModel>
    where TWaViewModel : class
{
    #region Methods

    /// <summary>
    /// Converts the current Bootstrap view model to a Bootstrap view model by returning itself.
    /// </summary>
    /// <returns>The current instance of the Bootstrap view model.</returns>
    TSelf IUwViewModel<TSelf, TWaViewModel>.CreateBsViewModel() => (TSelf) this;

    #endregion
}
