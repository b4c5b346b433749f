using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Models.ViewModels.Abstractions;


namespace Pellazo.Blazor.Models.ViewModels.Common;


/// <summary>
/// View model that mirrors a WebAwesome <c>&lt;wa-breadcrumb-item&gt;</c> element
/// (https://webawesome.com/docs/components/breadcrumb/).
/// The start and end decorations are slots on every breadcrumb item, so they are exposed on the base view model.
/// </summary>
public abstract partial class BreadcrumbItemViewModel : BaseViewModel
{
	/// <summary>
	/// Defines the icon displayed in the end decoration of the breadcrumb item (maps to the WebAwesome <c>end</c> slot).
	/// </summary>
	[ObservableProperty]
	public partial string? EndDecorationIcon { get; set; }


	/// <summary>
	/// Defines the href attribute/property of the link rendered for this breadcrumb item.
	/// </summary>
	[ObservableProperty]
	public partial string? Href { get; set; }


	/// <summary>
	/// Defines the rel attribute/property for the breadcrumb item.
	/// </summary>
	[ObservableProperty]
	public partial string? Rel { get; set; }


	/// <summary>
	/// Defines the icon displayed in the start decoration of the breadcrumb item (maps to the WebAwesome <c>start</c> slot).
	/// </summary>
	[ObservableProperty]
	public partial string? StartDecorationIcon { get; set; }


	/// <summary>
	/// Defines the target attribute/property of the link rendered for this breadcrumb item.
	/// </summary>
	[ObservableProperty]
	public partial string? Target { get; set; }
}
