using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Pellazo.Blazor.Enumerations.Bootstrap;
using Pellazo.Blazor.Enumerations.WebAwesome;
using Pellazo.Blazor.Models.ViewModels.Abstractions;


namespace Pellazo.Blazor.Models.ViewModels.Common;


/// <summary>
/// View model that mirrors the WebAwesome <c>&lt;wa-badge&gt;</c> component
/// (https://webawesome.com/docs/components/badge/).
/// Bootstrap is the primary CSS framework; positioning and notification styles are Bootstrap badge modifiers,
/// appearance and size are WebAwesome-style variants (applied as <c>wa-*</c> CSS classes).
/// The start and end decorations are slots on every badge, so they are exposed on the base view model.
/// </summary>
public abstract partial class BadgeViewModel : BaseViewModel
{
	/// <summary>
	/// Determines that the badge should pulsate to draw attention to it.
	/// </summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(FullCssClasses))]
	public partial WaAttention Attention { get; set; }


	/// <summary>
	/// Defines the icon displayed in the end decoration of the badge (maps to the WebAwesome <c>end</c> slot).
	/// </summary>
	[ObservableProperty]
	public partial string? EndDecorationIcon { get; set; }


	/// <summary>
	/// Defines the accessible hidden text announced by a screen reader for the badge content.
	/// </summary>
	[ObservableProperty]
	public partial string? HiddenText { get; set; }


	/// <summary>
	/// Determines whether the badge is rendered fully rounded (a pill).
	/// </summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(FullCssClasses))]
	public partial bool Pill { get; set; }


	/// <summary>
	/// Defines the Bootstrap absolute positioning applied to the badge.
	/// </summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(FullCssClasses))]
	public partial BsAbsolutePosition Position { get; set; }


	/// <summary>
	/// Defines the icon displayed in the start decoration of the badge (maps to the WebAwesome <c>start</c> slot).
	/// </summary>
	[ObservableProperty]
	public partial string? StartDecorationIcon { get; set; }
}
