namespace Pellazo.Blazor.Models.ViewModels.Abstractions;

/// <summary>
/// Represents a view model that can be converted to a Bootstrap view model and a WebAwesome (Shoelace) view model, allowing for flexible usage in different components and frameworks.
/// </summary>
/// <typeparam name="TBsViewModel">The type of the Bootstrap view model that this view model can be converted to.</typeparam>
/// <typeparam name="TWaViewModel">The type of the Web Awesome view model that this view model can be converted to.</typeparam>
internal interface IUwViewModel<TBsViewModel, TWaViewModel>
    where TBsViewModel : class
    where TWaViewModel : class
{
    #region Methods

    /// <summary>
    /// Converts the current view model to a Bootstrap view model.
    /// </summary>
    /// <returns>An instance of the Bootstrap view model.</returns>
    TBsViewModel CreateBsViewModel();

    /// <summary>
    /// Converts the current view model to a Web Awesome (Shoelace) view model.
    /// </summary>
    /// <returns>An instance of the Web Awesome view model.</returns>
    TWaViewModel CreateWaViewModel();

    #endregion

    #region Live

    /// <summary>
    /// Live Bootstrap view model. MAY be <see langword="null" /> if the component does not support Bootstrap.
    /// </summary>
    TBsViewModel? BsViewModel => CreateBsViewModel();

    /// <summary>
    /// Live WebAwesome view model. MAY be <see langword="null" /> if the component does not support WebAwesome.
    /// </summary>
    TWaViewModel? WaViewModel => CreateWaViewModel();

    #endregion
}

/// <summary>
/// Represents a Web Awesome-specific view model that extends <see cref="IUwViewModel{TBsViewModel, TSelf}"/> to provide properties and methods that are relevant for Web Awesome components and infrastructure.
/// </summary>
/// <typeparam name="TBsViewModel">The type of the Bootstrap view model that this Web Awesome view model can be converted to.</typeparam>
/// <typeparam name="TSelf">The type of the view model, allowing for method chaining and fluent configuration.</typeparam>
internal interface IUwWaViewModel<TBsViewModel, TSelf> : IUwViewModel<TBsViewModel, TSelf> 
    where TBsViewModel : class
    where TSelf : class, IUwWaViewModel<TBsViewModel, TSelf>
{
    #region Methods

    /// <summary>
    /// Converts the current Web Awesome view model to a Web Awesome view model by returning itself.
    /// </summary>
    /// <returns>The current instance of the Web Awesome view model.</returns>
    TSelf IUwViewModel<TBsViewModel, TSelf>.CreateWaViewModel() => (TSelf) this;

    #endregion
}
