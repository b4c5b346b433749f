using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.AspNetCore.Components;
using Pellazo.Blazor.Enumerations.Common;
using Pellazo.Blazor.Models.ViewModels.Abstractions;


namespace Pellazo.Blazor.Models.ViewModels.Common;


/// <summary>
/// View model that mirrors the WebAwesome <c>&lt;wa-button-group&gt;</c> component
/// (https://webawesome.com/docs/components/button-group/).
/// Bootstrap is the primary CSS framework; <see cref="Orientation"/> is a Bootstrap item rendered as a
/// Bootstrap <c>btn-group-vertical</c> modifier. Child buttons are passed through the default
/// <see cref="ChildContent"/> slot of the consuming component.
/// </summary>
public abstract partial class ButtonGroupViewModel : BaseViewModel
{
	/// <summary>
	/// Defines the content (typically <c>ButtonComponent</c> instances) placed inside the button group.
	/// </summary>
	[ObservableProperty]
	public partial RenderFragment? ChildContent { get; set; }


	/// <summary>
	/// Defines the accessible label for the group (written to <c>aria-label</c>).
	/// Screen readers announce it when focus enters the group; required for assistive technology
	/// when no visual heading precedes the group.
	/// </summary>
	[ObservableProperty]
	public partial string? Label { get; set; }


	/// <summary>
	/// Defines the layout direction of the button group (Bootstrap item).
	/// </summary>
	[ObservableProperty]
	public partial Orientation Orientation { get; set; }
}
