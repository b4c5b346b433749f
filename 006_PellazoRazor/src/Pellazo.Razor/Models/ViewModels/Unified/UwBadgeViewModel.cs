using Pellazo.Razor.Enumerations.Bootstrap;
using Pellazo.Razor.Extensions.Bootstrap;
using Pellazo.Razor.Models.ViewModels.Abstractions;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Models.ViewModels.WebAwesome;
using Pellazo.Razor.Utils.Bootstrap;

namespace Pellazo.Razor.Models.ViewModels.Unified;

/// <summary>
/// Unified view model for badge components, supporting both Bootstrap and Web Awesome implementations.
/// </summary>
public sealed class UwBadgeViewModel : WaBadgeViewModel, IUwWaViewModel<BsBadgeViewModel, UwBadgeViewModel>
{
	/// <summary>
	/// Gets the Bootstrap view model.
	/// </summary>
	public BsBadgeViewModel BsViewModel => CreateBsViewModel();

	/// <summary>
	/// Gets the Web Awesome view model.
	/// </summary>
	public UwBadgeViewModel WaViewModel => this;

	/// <summary>
	/// Creates a Bootstrap view model based on this unified view model.
	/// </summary>
	/// <returns>A <see cref="BsBadgeViewModel"/> instance.</returns>
	public BsBadgeViewModel CreateBsViewModel()
	{
		// The badge color comes only from Variant, through the combined text-background color.
		// Explicit background and text colors stay None, and Appearance has no Bootstrap
		// counterpart, so it is dropped. Each call builds a new copy, so edits to it never reach
		// this instance.
		return new()
		{
			Attention = Attention,
			BackgroundColor = BsBackgroundColor.None,
			Css = Css,
			EndDecorationIcon = EndDecorationIcon,
			HiddenText = HiddenText,
			Id = Id,
			IsVisible = IsVisible,
			Pill = Pill,
			Position = Position,
			StartDecorationIcon = StartDecorationIcon,
			TextBackgroundColor = BsColorConverter.DetermineTextBackgroundColor(Variant),
			TextColor = BsTextColor.None,
		};
	}
}
