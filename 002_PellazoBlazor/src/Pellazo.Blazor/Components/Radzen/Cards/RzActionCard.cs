/*
 * Renders a clickable card that stacks an icon, a main text and an optional description, and on
 * click runs the caller's callback and then navigates. BuildRenderTree opens a RadzenCard whose
 * child content is BuildStack, which in turn wraps BuildStackContent in an RzStack. The Disabled
 * flag is read in two places: it adds a CSS class, and it makes OnClickCore return before doing
 * anything, so a disabled card still receives clicks but ignores them.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Components.Radzen.Icons;
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Extensions.Radzen;
using Pellazo.Blazor.Icons;
using AlignItems = Radzen.AlignItems;
using IconStyle = Radzen.IconStyle;
using Orientation = Radzen.Orientation;

namespace Pellazo.Blazor.Components.Radzen.Cards;

public class RzActionCard : RzComponentBase
{
	[Parameter] public Variant Variant { get; set; }
	/// <summary>
	/// Centered is the only layout default set here; Orientation and JustifyContent start at the
	/// default values of their enum types.
	/// </summary>
	[Parameter] public AlignItems AlignItems { get; set; } = AlignItems.Center;
	[Parameter] public Orientation Orientation { get; set; }
	[Parameter] public JustifyContent JustifyContent { get; set; }

	// RzIconWithSize parameters
	[Parameter, EditorRequired] public string Icon { get; set; } = string.Empty;
	[Parameter] public IconSize IconSize { get; set; }
	[Parameter] public IconStyle? IconStyle { get; set; }

	// RadzenText parameters
	[Parameter, EditorRequired] public string Text { get; set; } = string.Empty;
	[Parameter] public TextStyle TextStyle { get; set; } = TextStyle.Body1;

	// RadzenText (Description) parameters
	[Parameter] public string? DescriptionText { get; set; }
	[Parameter] public TextStyle DescriptionTextStyle { get; set; } = TextStyle.Caption;

	/// <summary>
	/// Navigation target, used after OnClick completes; null, empty or whitespace means the card
	/// only raises the callback.
	/// </summary>
	[Parameter] public string? Path { get; set; }
	[Parameter] public bool Disabled { get; set; }
	[Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

	[Inject] private NavigationManager NavigationManager { get; set; } = default!;
	[Inject] private IIconSet Icons { get; set; } = default!;
	[Inject] private DialogService DialogService { get; set; } = default!;

	/// <summary>
	/// Passes "is-disabled" to the base-class helper when Disabled is true and an empty string
	/// otherwise, so the class follows the flag on each render.
	/// </summary>
	protected string LocalCssClass =>
		GetCssClass(
			Disabled ? "is-disabled" : string.Empty
		);

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<RadzenCard>(0);
		builder.AddComponentParameter(1, "Variant", Variant);
		// Caller attributes other than class are spread onto the card; the class is supplied
		// separately from LocalCssClass so that it goes through GetCssClass.
		builder.AddMultipleAttributes(2, AttributesWithoutClass);
		// The handler is attached even when Disabled, because OnClickCore does the disabled check
		// itself.
		builder.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickCore));
		builder.AddComponentParameter(4, "class", LocalCssClass);
		builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildStack);
		builder.CloseComponent();
	}

	private void BuildStack(RenderTreeBuilder builder)
	{
		builder.OpenComponent<RzStack>(6);
		builder.AddComponentParameter(7, "AlignItems", AlignItems);
		builder.AddComponentParameter(8, "JustifyContent", JustifyContent);
		builder.AddComponentParameter(9, "Orientation", Orientation);
		builder.AddAttribute(10, "ChildContent", (RenderFragment)BuildStackContent);
		builder.CloseComponent();
	}

	private void BuildStackContent(RenderTreeBuilder builder)
	{
		builder.OpenComponent<RzIconWithSize>(11);
		builder.AddComponentParameter(12, "Icon", Icon);
		builder.AddComponentParameter(13, "IconSize", IconSize);
		builder.AddComponentParameter(14, "IconStyle", IconStyle);
		builder.CloseComponent();
		builder.AddMarkupContent(15, "\r\n\t\t");
		builder.OpenComponent<RadzenText>(16);
		builder.AddComponentParameter(17, "Text", Text);
		builder.AddComponentParameter(18, "TextStyle", TextStyle);
		builder.AddComponentParameter(19, "TagName", TagName.Span);
		builder.CloseComponent();

		// The description is emitted only for text that is not null, empty or whitespace; its
		// frames keep the fixed numbers 20 to 23 whether or not they appear.
		if (!string.IsNullOrWhiteSpace(DescriptionText))
		{
			builder.OpenComponent<RadzenText>(20);
			builder.AddComponentParameter(21, "Text", DescriptionText);
			builder.AddComponentParameter(22, "TextStyle", DescriptionTextStyle);
			builder.AddComponentParameter(23, "TagName", TagName.Span);
			builder.CloseComponent();
		}
	}

	private async Task OnClickCore(MouseEventArgs e)
	{
		if (Disabled)
		{
			return;
		}

		// The callback is awaited before navigation, so handler work finishes before NavigateTo
		// runs; with no delegate, the card only navigates.
		if (OnClick.HasDelegate)
		{
			await OnClick.InvokeAsync(e);
		}

		if (!string.IsNullOrWhiteSpace(Path))
		{
			NavigationManager.NavigateTo(Path);
		}
	}
}
