using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Models.ViewModels.Abstractions;


namespace Pellazo.Blazor.Models.ViewModels.Common;


/// <summary>
/// View model that mirrors a WebAwesome <c>&lt;wa-breadcrumb&gt;</c> component
/// (https://webawesome.com/docs/components/breadcrumb/).
/// The start and end decorations belong to the child <see cref="BreadcrumbItemViewModel"/> slots, so those are exposed on the item view model.
/// </summary>
public abstract partial class BreadcrumbViewModel : BaseViewModel
{
	/// <summary>
	/// Defines the single character (or a short string) used as the separator between breadcrumb items.
	/// </summary>
	[ObservableProperty]
	public partial string? Separator { get; set; }
}
