using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.AspNetCore.Components;
using Pellazo.Blazor.Enumerations.Common;
using Pellazo.Blazor.Models.ViewModels.Abstractions;


namespace Pellazo.Blazor.Models.ViewModels.Common;


/// <summary>
/// View model that mirrors the WebAwesome <c>&lt;wa-button&gt;</c> component
/// (https://webawesome.com/docs/components/button/).
/// Bootstrap is the primary CSS framework; appearance and state are WebAwesome-style variants
/// (applied as <c>wa-*</c> CSS classes) so the WebAwesome stylesheet decides whether to honor them.
/// </summary>
public abstract partial class ButtonViewModel : BaseViewModel
{
	/// <summary>
	/// Defines the content of the button (maps to the WebAwesome default slot).
	/// </summary>
	[ObservableProperty]
	public partial RenderFragment? ChildContent { get; set; }


	/// <summary>
	/// Defines the icon displayed at the end of the button (maps to the WebAwesome <c>end</c> slot).
	/// </summary>
	[ObservableProperty]
	public partial string? EndDecorationIcon { get; set; }


	/// <summary>
	/// Defines the URL the user is sent to when the button is clicked (the href attribute/property of the WebAwesome <c>href</c> property).
	/// </summary>
	[ObservableProperty]
	public partial string? Href { get; set; }


	/// <summary>
	/// Determines that the button triggers a file download rather than navigation (value ignored when <see cref="Href"/> is not set).
	/// </summary>
	[ObservableProperty]
	public partial bool IsDownload { get; set; }


	/// <summary>
	/// Determines whether the button is enabled.
	/// </summary>
	[ObservableProperty]
	public partial bool IsEnabled { get; set; } = true;


	/// <summary>
	/// Determines whether the button is rendered fully rounded (a pill).
	/// </summary>
	[ObservableProperty]
	public partial bool IsPill { get; set; }


	/// <summary>
	/// Defines the name associated with the button value when used inside a form.
	/// </summary>
	[ObservableProperty]
	public partial string? Name { get; set; }


	/// <summary>
	/// Defines the rel attribute/property of the rendered link (only relevant when <see cref="Href"/> is set).
	/// </summary>
	[ObservableProperty]
	public partial string? Rel { get; set; }


	/// <summary>
	/// Defines the size of the button.
	/// </summary>
	[ObservableProperty]
	public partial ComponentSize Size { get; set; } = ComponentSize.Medium;


	/// <summary>
	/// Defines the icon displayed at the start of the button (maps to the WebAwesome <c>start</c> slot).
	/// </summary>
	[ObservableProperty]
	public partial string? StartDecorationIcon { get; set; }


	/// <summary>
	/// Defines the target attribute/property of the rendered link (only relevant when <see cref="Href"/> is set).
	/// </summary>
	[ObservableProperty]
	public partial string? Target { get; set; }


	/// <summary>
	/// Defines the HTML button type when not navigating to a URL (<see cref="ButtonType.Submit"/> submits the surrounding form).
	/// </summary>
	[ObservableProperty]
	public partial ButtonType Type { get; set; }


	/// <summary>
	/// Defines the button value when used inside a form.
	/// </summary>
	[ObservableProperty]
	public partial string? Value { get; set; }
}
