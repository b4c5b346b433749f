using Microsoft.AspNetCore.Components;
using Radzen;
using Radzen.Blazor;
using Pellazo.Razor.Enumerations.Radzen;
using Pellazo.Razor.Extensions.Radzen;

namespace Pellazo.Razor.Components.Radzen;
public partial class RzCard : RzComponentBase
{
	/// <summary>
	/// The alignment of the content within the card.
	/// </summary>
	[Parameter]
	public AlignItems AlignContent { get; set; }

	/// <summary>
	/// The card's style.
	/// </summary>
	[Parameter]
	public CardStyle CardStyle { get; set; } = CardStyle.Base;

	/// <summary>
	/// The card's visual variant.
	/// </summary>
	[Parameter]
	public Variant Variant { get; set; }

	/// <summary>
	/// The card's width, interpreted according to the Width Mode.
	/// </summary>
	[Parameter]
	public string? Width { get; set; }

	/// <summary>
	/// The card's width mode, which determines how the Width value is interpreted as a CSS style.
	/// </summary>
	[Parameter]
	public WidthMode WidthMode { get; set; }

	[Parameter]
	public SpecialVariant SpecialVariant { get; set; }

	/// <summary>
	/// Standard Blazor content that is rendered in the header.
	/// When used, the other header content parameters are ignored.
	/// </summary>
	[Parameter]
	public RenderFragment? HeaderContent { get; set; }

	/// <summary>
	/// Image's alternate text
	/// </summary>
	[Parameter]
	public string? HeaderImageAlternateText { get; set; }

	/// <summary>
	/// Image's URL
	/// </summary>
	[Parameter]
	public string? HeaderImagePath { get; set; }

	/// <summary>
	/// Image's CSS style
	/// </summary>
	[Parameter]
	public string? HeaderImageStyle { get; set; }

	/// <summary>
	/// The header's icon name.
	/// </summary>
	[Parameter]
	public string? HeaderIcon { get; set; }

	/// <summary>
	/// The header's icon color.
	/// </summary>
	[Parameter]
	public string? HeaderIconColor { get; set; }

	/// <summary>
	/// The header's icon size.
	/// </summary>
	[Parameter]
	public IconSize HeaderIconSize { get; set; }

	/// <summary>
	/// The tag name used to render the header text.
	/// </summary>
	[Parameter]
	public TagName HeaderTextTagName { get; set; } = TagName.Auto;

	/// <summary>
	/// The header's text.
	/// </summary>
	[Parameter]
	public string? HeaderText { get; set; }

	/// <summary>
	/// The header text's alignment.
	/// </summary>
	[Parameter]
	public TextAlign HeaderTextAlign { get; set; }

	/// <summary>
	/// The header text's style.
	/// </summary>
	[Parameter]
	public TextStyle HeaderTextStyle { get; set; } = TextStyle.Caption;

	/// <summary>
	/// The title's icon name.
	/// </summary>
	[Parameter]
	public string? TitleIcon { get; set; }

	/// <summary>
	/// The title's icon color.
	/// </summary>
	[Parameter]
	public string? TitleIconColor { get; set; }

	/// <summary>
	/// The title's icon size.
	/// </summary>
	[Parameter]
	public IconSize TitleIconSize { get; set; } = IconSize.Large;

	/// <summary>
	/// The tag name used to render the title text.
	/// </summary>
	[Parameter]
	public TagName TitleTextTagName { get; set; } = TagName.Auto;

	/// <summary>
	/// The title's text.
	/// </summary>
	[Parameter]
	public string? TitleText { get; set; }

	/// <summary>
	/// The title text's alignment.
	/// </summary>
	[Parameter]
	public TextAlign TitleTextAlign { get; set; }

	/// <summary>
	/// The title text's style.
	/// </summary>
	[Parameter]
	public TextStyle TitleTextStyle { get; set; } = TextStyle.H5;

	/// <summary>
	/// The tag name used to render the subtitle text.
	/// </summary>
	[Parameter]
	public TagName SubTitleTextTagName { get; set; } = TagName.Auto;

	/// <summary>
	/// The subtitle's text.
	/// </summary>
	[Parameter]
	public string? SubTitleText { get; set; }

	/// <summary>
	/// The subtitle text's alignment.
	/// </summary>
	[Parameter]
	public TextAlign SubTitleTextAlign { get; set; }

	/// <summary>
	/// The subtitle text's style.
	/// </summary>
	[Parameter]
	public TextStyle SubTitleTextStyle { get; set; } = TextStyle.Subtitle1;

	/// <summary>
	/// The tag name used to render the content text.
	/// </summary>
	[Parameter]
	public TagName ContentTextTagName { get; set; } = TagName.Auto;

	/// <summary>
	/// The content's text.
	/// </summary>
	[Parameter]
	public string? ContentText { get; set; }

	/// <summary>
	/// The content text's alignment.
	/// </summary>
	[Parameter]
	public TextAlign ContentTextAlign { get; set; }

	/// <summary>
	/// The content text's style.
	/// </summary>
	[Parameter]
	public TextStyle ContentTextStyle { get; set; } = TextStyle.H5;

	/// <summary>
	/// The child content that is rendered between the content text and the footer.
	/// </summary>
	[Parameter]
	public RenderFragment? ChildContent { get; set; }

	/// <summary>
	/// Standard Blazor content that is rendered in the footer.
	/// When used, the other footer content parameters are ignored.
	/// </summary>
	[Parameter]
	public RenderFragment? FooterContent { get; set; }

	/// <summary>
	/// The footer's icon name.
	/// </summary>
	[Parameter]
	public string? FooterIcon { get; set; }

	/// <summary>
	/// The footer's icon color.
	/// </summary>
	[Parameter]
	public string? FooterIconColor { get; set; }

	/// <summary>
	/// The footer's icon size.
	/// </summary>
	[Parameter]
	public IconSize FooterIconSize { get; set; } = IconSize.Small;

	/// <summary>
	/// The tag name used to render the footer text.
	/// </summary>
	[Parameter]
	public TagName FooterTextTagName { get; set; } = TagName.Auto;

	/// <summary>
	/// The footer's text.
	/// </summary>
	[Parameter]
	public string? FooterText { get; set; }

	/// <summary>
	/// The footer text's alignment.
	/// </summary>
	[Parameter]
	public TextAlign FooterTextAlign { get; set; }

	/// <summary>
	/// The footer text's style.
	/// </summary>
	[Parameter]
	public TextStyle FooterTextStyle { get; set; } = TextStyle.Caption;

	/// <summary>
	/// The header shows at most one form, in this order of precedence: HeaderContent, then the
	/// image, then icon and text. These checks compare against null only, so an empty string still
	/// counts as set and suppresses the forms below it.
	/// </summary>
	private bool ShouldRenderHeaderContent => HeaderContent != null;

	private bool ShouldRenderHeaderImage => !ShouldRenderHeaderContent
											&& HeaderImagePath != null;

	/// <summary>
	/// Either an icon or text is enough here; the other may be null.
	/// </summary>
	private bool ShouldRenderHeaderIconAndText => !ShouldRenderHeaderContent
													&& !ShouldRenderHeaderImage
													&& (HeaderIcon != null || HeaderText != null);

	/// <summary>
	/// Either an icon or text turns the title on. Unlike the header and footer, the title has no
	/// content slot that overrides it.
	/// </summary>
	private bool ShouldRenderTitle => TitleIcon != null || TitleText != null;

	private bool ShouldRenderSubTitle => SubTitleText != null;

	private bool ShouldRenderContentText => ContentText != null;

	private bool ShouldRenderChildContent => ChildContent != null;

	private bool ShouldRenderFooterContent => FooterContent != null;

	/// <summary>
	/// FooterContent overrides the footer icon and text, as HeaderContent does for the header, but
	/// the footer has no image option.
	/// </summary>
	private bool ShouldRenderFooterIconAndText => !ShouldRenderFooterContent
													&& (FooterIcon != null || FooterText != null);

	[Inject]
	private NavigationManager NavigationManager { get; set; } = default!;

	/// <summary>
	/// Builds the class "uw-rz-card-" followed by the suffix that CardStyle maps to, and passes it
	/// to GetCssClass.
	/// </summary>
	private string LocalCssClass => GetCssClass($"uw-rz-card-{CardStyle.ToCssClassSuffix()}");

	private string GetCardStyle()
	{
		// Width only has meaning together with WidthMode, which decides how it becomes an inline
		// CSS style. A null Width is handed on unchanged.
		return WidthMode.ToCssStyle(Width);
	}

	/// <summary>
	/// Header, title and footer icons all take their style from CardStyle, so a change to CardStyle
	/// restyles all three together and they cannot differ.
	/// </summary>
	private IconStyle GetHeaderIconStyle()
	{
		return CardStyle.ToIconStyle();
	}

	private IconStyle GetTitleIconStyle()
	{
		return CardStyle.ToIconStyle();
	}

	private IconStyle GetFooterIconStyle()
	{
		return CardStyle.ToIconStyle();
	}

	private string GetSubTitleTextStyle()
	{
		// A negative top margin pulls the subtitle half a rem up, closing the gap above it.
		return "margin-top: -0.5rem;";
	}
}
