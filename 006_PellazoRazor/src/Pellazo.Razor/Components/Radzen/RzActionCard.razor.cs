/*
 * Backs a clickable card with an icon, a text and an optional description. A click does nothing
 * while Disabled; otherwise it awaits any OnClick handler and then, if Path holds non-blank text,
 * navigates there, so one click can run both.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using Pellazo.Razor.Components;
using Pellazo.Razor.Enumerations.Radzen;

namespace Pellazo.Razor.Components.Radzen;
public partial class RzActionCard : RzComponentBase
{
	[Parameter]
	public Variant Variant { get; set; }

	[Parameter]
	public Orientation Orientation { get; set; }

	[Parameter]
	public AlignItems AlignItems { get; set; } = AlignItems.Center;

	[Parameter]
	public JustifyContent JustifyContent { get; set; }

	[Parameter]
	[EditorRequired]
	public string Icon { get; set; } = string.Empty;

	[Parameter]
	public IconSize IconSize { get; set; }

	[Parameter]
	public IconStyle? IconStyle { get; set; }

	[Parameter]
	[EditorRequired]
	public string Text { get; set; } = string.Empty;

	[Parameter]
	public TextStyle TextStyle { get; set; } = TextStyle.Body1;

	[Parameter]
	public string? DescriptionText { get; set; }

	[Parameter]
	public TextStyle DescriptionTextStyle { get; set; } = TextStyle.Caption;

	[Parameter]
	public string? Path { get; set; }

	[Parameter]
	public bool Disabled { get; set; }

	[Parameter]
	public EventCallback<MouseEventArgs> OnClick { get; set; }

	[Inject]
	private NavigationManager NavigationManager { get; set; } = default!;

	/// <summary>
	/// Adds the is-disabled class only while Disabled is set.
	/// </summary>
	protected string LocalCssClass => GetCssClass(Disabled ? "is-disabled" : string.Empty);

	private async Task OnClickCore(MouseEventArgs e)
	{
		if (Disabled) return;

		if (OnClick.HasDelegate)
		{
			await OnClick.InvokeAsync(e);
		}

		// Navigation comes after the awaited handler, so the handler completes before the route
		// changes; forceLoad false avoids a full page reload.
		if (!string.IsNullOrWhiteSpace(Path))
		{
			NavigationManager.NavigateTo(Path, forceLoad: false);
		}
	}
}
