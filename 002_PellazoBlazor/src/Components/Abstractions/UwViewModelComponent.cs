using System.Reflection;
using Microsoft.AspNetCore.Components;
using Pellazo.Blazor.Models.ViewModels.Abstractions;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the unified components that render a view model: the <see cref="Model"/> given,
/// else one built from the component's own parameters.
/// </summary>
/// <typeparam name="TViewModel">The type of the view model.</typeparam>
public abstract class UwViewModelComponent<TViewModel> : UwComponent
    where TViewModel : BaseViewModel, new()
{
    #region Fields

    private TViewModel? _parameterViewModel;

    #endregion

    #region Parameters

    /// <summary>
    /// Gets or sets the view model to render. When it is not set, the component's parameters are rendered.
    /// </summary>
    [Parameter]
    public TViewModel? Model { get; set; }

    /// <summary>
    /// Gets or sets the content of the component.
    /// </summary>
    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    /// <summary>
    /// Gets or sets the attributes written to the rendered element.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public IReadOnlyDictionary<string, object>? AdditionalAttributes { get; set; }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the view model in effect: <see cref="Model"/>, else one built from the component's parameters.
    /// </summary>
    protected TViewModel EffectiveViewModel => Model ?? (_parameterViewModel ??= CreateViewModelFromParameters());

    #endregion

    #region Methods

    /// <inheritdoc />
    protected override void OnParametersSet()
    {
        base.OnParametersSet();

        _parameterViewModel = Model is null ? CreateViewModelFromParameters() : null;
    }

    /// <summary>
    /// Creates a view model and copies into it each parameter of the component whose name and type match a property of the view model.
    /// </summary>
    /// <returns>The new view model.</returns>
    private TViewModel CreateViewModelFromParameters()
    {
        TViewModel viewModel = new();

        foreach (PropertyInfo parameter in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
        {
            if (parameter.GetCustomAttribute<ParameterAttribute>() is null
                || parameter.Name is nameof(Model) or nameof(AdditionalAttributes))
            {
                continue;
            }

            PropertyInfo? target = typeof(TViewModel).GetProperty(parameter.Name, BindingFlags.Instance | BindingFlags.Public);
            if (target is { CanWrite: true } && target.PropertyType.IsAssignableFrom(parameter.PropertyType))
            {
                target.SetValue(viewModel, parameter.GetValue(this));
            }
        }

        return viewModel;
    }

    #endregion
}
