#region Using Directives
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;
using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Extensions.Radzen;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Radzen.Icons;
#endregion
/// <summary>
/// Displays a Radzen icon sized through the CSS class of the selected icon size.
/// </summary>
public class RzIconWithSize : RzComponentBase
{
	/// <summary>
	/// Gets or sets the name of the icon to be displayed.
	/// </summary>
	[Parameter]
	public string? Icon { get; set; }

	/// <summary>
	/// Gets or sets the color applied to the icon.
	/// </summary>
	[Parameter]
	public string? IconColor { get; set; }

	/// <summary>
	/// Gets or sets the icon style to use.
	/// </summary>
	[Parameter]
	public IconStyle? IconStyle { get; set; }

	/// <summary>
	/// Gets or sets the size of the icon presentation.
	/// </summary>
	[Parameter]
	public IconSize IconSize { get; set; }

	/// <summary>
	/// Gets the CSS class applied to the rendered icon.
	/// </summary>
	private string IconCssClass => IconSize.ToCssClass();

	#region "Internal Services"

	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IIconSet Icons { get; set; } = null!;
	[Inject] private DialogService DialogService { get; set; } = null!;

	#endregion "Internal Services"

	/// <inheritdoc />
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// A null Icon renders nothing at all, not even the extra attributes or size class. An
		// empty string is still passed through to RadzenIcon.
		if (Icon is null)
		{
			return;
		}

		builder.OpenComponent<RadzenIcon>(0);
		builder.AddComponentParameter(1, "Icon", Icon);
		builder.AddComponentParameter(2, "IconColor", IconColor);
		builder.AddComponentParameter(3, "IconStyle", IconStyle);
		// Extra attributes go in without their class entry. The class at sequence 5 is then the
		// only one RadzenIcon receives, built from the size class of IconSize.
		builder.AddMultipleAttributes(4, AttributesWithoutClass);
		builder.AddComponentParameter(5, "class", GetCssClass(IconCssClass));
		builder.CloseComponent();
	}
}
