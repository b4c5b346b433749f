using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Pellazo.Blazor.Models.ViewModels.Abstractions;

namespace Pellazo.Blazor.Components.Abstractions;

/// <summary>
/// Base class of the button components of the component libraries.
/// </summary>
/// <typeparam name="T">The type of the button view model.</typeparam>
public abstract class Button<T> : UwViewModelComponent<T>
    where T : BaseViewModel, new()
{
    /// <summary>
    /// Gets or sets a value indicating whether the button can be clicked.
    /// </summary>
    [Parameter]
    public bool IsEnabled { get; set; } = true;

    /// <summary>
    /// Gets or sets the callback run when the button is clicked.
    /// </summary>
    [Parameter]
    public EventCallback<MouseEventArgs> OnClick { get; set; }
}
