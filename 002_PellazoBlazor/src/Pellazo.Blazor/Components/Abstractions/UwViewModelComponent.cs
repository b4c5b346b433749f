using System.Collections.Concurrent;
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

    /// <summary>
    /// Per component type, the parameters copied into the view model and the view model property each goes to.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, (PropertyInfo Parameter, PropertyInfo Target)[]> ParameterTargets = new();

    /// <summary>
    /// Rebuilt on every parameter set while Model is null, and null while Model is given, so
    /// EffectiveViewModel never falls back to a copy built from older parameters.
    /// </summary>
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
    protected TViewModel EffectiveViewModel => Model ?? _parameterViewModel!;

    #endregion

    #region Methods

    /// <inheritdoc />
    protected override void OnParametersSet()
    {
        base.OnParametersSet();

        // Runs after every parameter set, so the built view model always reflects the latest
        // parameters.
        _parameterViewModel = Model is null ? CreateViewModelFromParameters() : null;
    }

    /// <summary>
    /// Creates a view model and copies into it each parameter of the component whose name and type match a property of the view model.
    /// </summary>
    /// <returns>The new view model.</returns>
    private TViewModel CreateViewModelFromParameters()
    {
        TViewModel viewModel = new();

        // The matching is found by reflection once per concrete component type and then cached.
        // GetType() is used rather than TViewModel so that parameters declared on derived
        // components are included.
        foreach ((PropertyInfo parameter, PropertyInfo target) in ParameterTargets.GetOrAdd(GetType(), FindParameterTargets))
        {
            target.SetValue(viewModel, parameter.GetValue(this));
        }

        return viewModel;
    }

    /// <summary>
    /// Finds each parameter of a component type whose name and type match a writable property of the view model.
    /// </summary>
    /// <param name="componentType">The component type.</param>
    /// <returns>The parameters with their view model properties.</returns>
    private static (PropertyInfo Parameter, PropertyInfo Target)[] FindParameterTargets(Type componentType)
    {
        var targets = new List<(PropertyInfo Parameter, PropertyInfo Target)>();

        foreach (PropertyInfo parameter in componentType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
        {
            // Model is skipped because it is the alternative to this copy, and
            // AdditionalAttributes because captured attributes belong to the rendered element.
            if (parameter.GetCustomAttribute<ParameterAttribute>() is null
                || parameter.Name is nameof(Model) or nameof(AdditionalAttributes))
            {
                continue;
            }

            PropertyInfo? target = typeof(TViewModel).GetProperty(parameter.Name, BindingFlags.Instance | BindingFlags.Public);
            // Read-only properties are skipped, and the target type must accept the parameter
            // type. For example, a string parameter may fill an object property, but an object
            // parameter cannot fill a string property.
            if (target is { CanWrite: true } && target.PropertyType.IsAssignableFrom(parameter.PropertyType))
            {
                targets.Add((parameter, target));
            }
        }

        return [.. targets];
    }

    #endregion
}
