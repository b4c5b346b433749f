using Microsoft.AspNetCore.Components;
using Pellazo.Blazor.Models.Common;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the unified (Bootstrap, Web Awesome and Font Awesome) components.
/// </summary>
public abstract class UwComponent : ComponentBase
{
    #region Parameters

    /// <summary>
    /// Gets or sets a value indicating whether the component is rendered.
    /// </summary>
    [Parameter]
    public bool IsVisible { get; set; } = true;

    #endregion

    #region Options

    /// <summary>
    /// Gets or sets the options cascaded by an enclosing <c>UwOptionsScope</c>.
    /// </summary>
    [CascadingParameter(Name = "UwOptions")]
    private UwOptions? ScopedUwOptions { get; set; }

    /// <summary>
    /// Gets or sets the application's options registered by <c>AddUwRazor</c>.
    /// </summary>
    [Inject]
    private UwOptions DefaultUwOptions { get; set; } = default!;

    /// <summary>
    /// Gets the options in effect: those of the enclosing scope, else the application's.
    /// </summary>
    protected UwOptions UwOptions => ScopedUwOptions ?? DefaultUwOptions;

    #endregion
}
