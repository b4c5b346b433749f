#region Using Directives
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;
using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Radzen.Icons;
#endregion
/// <summary>
/// Displays a Radzen icon accompanied by explanatory text, commonly used for command descriptions.
/// </summary>
public class RzIconWithText : RzComponentBase
{
	/// <summary>
	/// Gets or sets the size of the icon presentation.
	/// </summary>
	[Parameter]
	public IconSize IconSize { get; set; }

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
	/// Gets or sets an optional navigation target for the text.
	/// </summary>
	[Parameter]
	public string? Anchor { get; set; }

	/// <summary>
	/// Gets or sets the inline style applied to the text.
	/// </summary>
	[Parameter]
	public string? Style { get; set; }

	/// <summary>
	/// Gets or sets the text content displayed beside the icon.
	/// </summary>
	[Parameter]
	public string? Text { get; set; }

	/// <summary>
	/// Gets or sets the HTML element used to render the text.
	/// </summary>
	[Parameter]
	public TagName TagName { get; set; } = TagName.Auto;

	/// <summary>
	/// Gets or sets the alignment applied to the text.
	/// </summary>
	[Parameter]
	public TextAlign TextAlign { get; set; }

	/// <summary>
	/// Gets or sets the Radzen text style applied to the text.
	/// </summary>
	[Parameter]
	public TextStyle TextStyle { get; set; } = TextStyle.Body1;

	#region "Internal Services"

	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IIconSet Icons { get; set; } = null!;
	[Inject] private DialogService DialogService { get; set; } = null!;

	#endregion "Internal Services"

	/// <inheritdoc />
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// The icon and the optional text sit side by side, centred on the cross axis.
		builder.OpenComponent<RzStack>(0);
		builder.AddComponentParameter(1, "AlignItems", AlignItems.Center);
		builder.AddComponentParameter(2, "Orientation", Orientation.Horizontal);
		// Caller attributes, including any class, land on the stack rather than on the icon or the
		// text.
		builder.AddMultipleAttributes(3, AdditionalAttributes);
		builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
		{
			// The icon is always added. RzIconWithSize renders nothing for a null Icon, so text
			// alone can still appear.
			content.OpenComponent<RzIconWithSize>(5);
			content.AddComponentParameter(6, "Icon", Icon);
			content.AddComponentParameter(7, "IconColor", IconColor);
			content.AddComponentParameter(8, "IconSize", IconSize);
			content.AddComponentParameter(9, "IconStyle", IconStyle);
			content.CloseComponent();

			// Null or whitespace-only Text leaves out the RadzenText entirely. Anchor, Style,
			// TagName, TextAlign and TextStyle then have no effect.
			if (!string.IsNullOrWhiteSpace(Text))
			{
				content.OpenComponent<RadzenText>(10);
				content.AddComponentParameter(11, "Anchor", Anchor);
				content.AddComponentParameter(12, "Style", Style);
				content.AddComponentParameter(13, "TagName", TagName);
				content.AddComponentParameter(14, "Text", Text);
				content.AddComponentParameter(15, "TextAlign", TextAlign);
				content.AddComponentParameter(16, "TextStyle", TextStyle);
				content.CloseComponent();
			}
		}));
		builder.CloseComponent();
	}
}
