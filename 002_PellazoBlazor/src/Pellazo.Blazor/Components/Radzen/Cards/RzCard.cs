/*
 * Renders a vertical card whose sections appear in a fixed order: header, title, subtitle, content
 * text, child content and footer. BuildRenderTree opens a RadzenCard that is sized by WidthMode
 * and Width and classed by CardStyle. BuildStack then places a vertical RzStack inside it, and
 * BuildStackContent decides what goes into the stack from the ShouldRender properties. The header
 * has three mutually exclusive forms and the footer has two, and in both a caller-supplied render
 * fragment takes precedence over the built-in icon and text. CardStyle also sets the icon style
 * used in the header, title and footer.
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

namespace Pellazo.Blazor.Components.Radzen.Cards;

public class RzCard : RzComponentBase
{
	/// <summary>
	/// Drives both the card's CSS class suffix and, through ToIconStyle, the style of the header,
	/// title and footer icons.
	/// </summary>
	[Parameter] public CardStyle CardStyle { get; set; } = CardStyle.Base;
	[Parameter] public AlignItems AlignContent { get; set; }
	[Parameter] public Variant Variant { get; set; }

	[Parameter] public string? Width { get; set; }
	/// <summary>
	/// Combined with Width by ToCssStyle into the inline style of the RadzenCard.
	/// </summary>
	[Parameter] public WidthMode WidthMode { get; set; }

	// Header parameters
	[Parameter] public RenderFragment? HeaderContent { get; set; }
	/// <summary>
	/// Used only by the image header, which needs HeaderImagePath set and no HeaderContent.
	/// </summary>
	[Parameter] public string? HeaderImageAlternateText { get; set; }
	[Parameter] public string? HeaderImagePath { get; set; }
	[Parameter] public string? HeaderImageStyle { get; set; }
	/// <summary>
	/// Header icon and text feed the third header form; either one being non-null is enough, and
	/// the other is passed on as null.
	/// </summary>
	[Parameter] public string? HeaderIcon { get; set; }
	[Parameter] public string? HeaderIconColor { get; set; }
	[Parameter] public IconSize HeaderIconSize { get; set; }
	[Parameter] public string? HeaderText { get; set; }
	[Parameter] public TagName HeaderTextTagName { get; set; } = TagName.Auto;
	[Parameter] public TextStyle HeaderTextStyle { get; set; } = TextStyle.Caption;
	[Parameter] public TextAlign HeaderTextAlign { get; set; }

	// Title parameters
	[Parameter] public string? TitleIcon { get; set; }
	[Parameter] public string? TitleIconColor { get; set; }
	[Parameter] public IconSize TitleIconSize { get; set; } = IconSize.Large;
	[Parameter] public string? TitleText { get; set; }
	[Parameter] public TagName TitleTextTagName { get; set; } = TagName.Auto;
	[Parameter] public TextStyle TitleTextStyle { get; set; } = TextStyle.H5;
	[Parameter] public TextAlign TitleTextAlign { get; set; }

	// SubTitle parameters
	[Parameter] public string? SubTitleText { get; set; }
	[Parameter] public TagName SubTitleTextTagName { get; set; } = TagName.Auto;
	[Parameter] public TextStyle SubTitleTextStyle { get; set; } = TextStyle.Subtitle1;
	[Parameter] public TextAlign SubTitleTextAlign { get; set; }

	// Content parameters
	[Parameter] public string? ContentText { get; set; }
	[Parameter] public TagName ContentTextTagName { get; set; } = TagName.Auto;
	[Parameter] public TextStyle ContentTextStyle { get; set; } = TextStyle.H5;
	[Parameter] public TextAlign ContentTextAlign { get; set; }

	/// <summary>
	/// Rendered after the content text and before the footer, with no wrapping element.
	/// </summary>
	[Parameter] public RenderFragment? ChildContent { get; set; }

	// Footer parameters
	[Parameter] public RenderFragment? FooterContent { get; set; }
	[Parameter] public string? FooterIcon { get; set; }
	[Parameter] public string? FooterIconColor { get; set; }
	[Parameter] public IconSize FooterIconSize { get; set; } = IconSize.Small;
	[Parameter] public string? FooterText { get; set; }
	[Parameter] public TagName FooterTextTagName { get; set; } = TagName.Auto;
	[Parameter] public TextStyle FooterTextStyle { get; set; } = TextStyle.Caption;
	[Parameter] public TextAlign FooterTextAlign { get; set; }

	private bool ShouldRenderHeaderContent => HeaderContent is not null;
	/// <summary>
	/// These checks test only for null, so an empty HeaderImagePath still selects the image header.
	/// Precedence example: with HeaderContent and HeaderImagePath both set, only the HeaderContent
	/// div is rendered.
	/// </summary>
	private bool ShouldRenderHeaderImage => !ShouldRenderHeaderContent && HeaderImagePath is not null;

	/// <summary>
	/// True only when neither higher-priority header form applies, so setting HeaderText alongside
	/// HeaderImagePath shows the image and drops the text.
	/// </summary>
	private bool ShouldRenderHeaderIconAndText => !ShouldRenderHeaderContent &&
	                                              !ShouldRenderHeaderImage &&
	                                              (HeaderIcon is not null ||
	                                               HeaderText is not null);

	/// <summary>
	/// A title appears when either its icon or its text is non-null, independently of which header
	/// form was chosen.
	/// </summary>
	private bool ShouldRenderTitle => TitleIcon is not null || TitleText is not null;
	private bool ShouldRenderSubTitle => SubTitleText is not null;
	private bool ShouldRenderContentText => ContentText is not null;
	private bool ShouldRenderChildContent => ChildContent is not null;
	private bool ShouldRenderFooterContent => FooterContent is not null;

	/// <summary>
	/// FooterContent wins over the footer icon and text, which are then ignored even if set.
	/// </summary>
	private bool ShouldRenderFooterIconAndText => !ShouldRenderFooterContent &&
	                                              (FooterIcon is not null || FooterText is not null);

	[Inject] private NavigationManager NavigationManager { get; set; } = default!;
	[Inject] private IIconSet Icons { get; set; } = default!;
	[Inject] private DialogService DialogService { get; set; } = default!;

	/// <summary>
	/// The class is the fixed prefix uw-rz-card- followed by whatever ToCssClassSuffix returns for
	/// CardStyle, passed through the base-class helper.
	/// </summary>
	private string LocalCssClass =>
		GetCssClass(
			$"uw-rz-card-{CardStyle.ToCssClassSuffix()}"
		);

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<RadzenCard>(0);
		builder.AddComponentParameter(1, "Style", GetCardStyle());
		builder.AddComponentParameter(2, "Variant", Variant);
		// Caller attributes other than class are spread after Style and Variant, and the computed
		// class is supplied separately from LocalCssClass.
		builder.AddMultipleAttributes(3, AttributesWithoutClass);
		builder.AddComponentParameter(4, "class", LocalCssClass);
		builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildStack);
		builder.CloseComponent();
	}

	private void BuildStack(RenderTreeBuilder builder)
	{
		builder.OpenComponent<RzStack>(6);
		builder.AddComponentParameter(7, "AlignItems", AlignContent);
		// Orientation is fixed to vertical here; only the cross-axis alignment is configurable,
		// through AlignContent.
		builder.AddComponentParameter(8, "Orientation", Orientation.Vertical);
		builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildStackContent);
		builder.CloseComponent();
	}

	private void BuildStackContent(RenderTreeBuilder builder)
	{
		if (ShouldRenderHeaderContent)
		{
			// Custom header markup is wrapped in a div that carries the shared header class, so
			// all three header forms share the same selector.
			builder.OpenElement(10, "div");
			builder.AddAttribute(11, "class", "uw-rz-card-header");
			builder.AddContent(12, HeaderContent);
			builder.CloseElement();
		}
		else if (ShouldRenderHeaderImage)
		{
			builder.OpenComponent<RadzenImage>(13);
			builder.AddComponentParameter(14, "AlternateText", HeaderImageAlternateText);
			builder.AddComponentParameter(15, "Path", HeaderImagePath);
			builder.AddComponentParameter(16, "Style", HeaderImageStyle);
			builder.AddComponentParameter(17, "class", "uw-rz-card-header");
			builder.CloseComponent();
		}
		else if (ShouldRenderHeaderIconAndText)
		{
			builder.OpenComponent<RzIconWithText>(18);
			builder.AddComponentParameter(19, "Icon", HeaderIcon);
			builder.AddComponentParameter(20, "IconColor", HeaderIconColor);
			builder.AddComponentParameter(21, "IconSize", HeaderIconSize);
			builder.AddComponentParameter(22, "IconStyle", GetHeaderIconStyle());
			builder.AddComponentParameter(23, "TagName", HeaderTextTagName);
			builder.AddComponentParameter(24, "Text", HeaderText);
			builder.AddComponentParameter(25, "TextAlign", HeaderTextAlign);
			builder.AddComponentParameter(26, "TextStyle", HeaderTextStyle);
			builder.AddComponentParameter(27, "class", "uw-rz-card-header");
			builder.CloseComponent();
		}

		// The title gets no header or footer class, and it uses TitleIconSize, which defaults to
		// Large, against Small for the footer.
		if (ShouldRenderTitle)
		{
			builder.OpenComponent<RzIconWithText>(28);
			builder.AddComponentParameter(29, "Icon", TitleIcon);
			builder.AddComponentParameter(30, "IconColor", TitleIconColor);
			builder.AddComponentParameter(31, "IconSize", TitleIconSize);
			builder.AddComponentParameter(32, "IconStyle", GetTitleIconStyle());
			builder.AddComponentParameter(33, "TagName", TitleTextTagName);
			builder.AddComponentParameter(34, "Text", TitleText);
			builder.AddComponentParameter(35, "TextAlign", TitleTextAlign);
			builder.AddComponentParameter(36, "TextStyle", TitleTextStyle);
			builder.CloseComponent();
		}

		if (ShouldRenderSubTitle)
		{
			builder.OpenComponent<RadzenText>(37);
			// The negative top margin from GetSubTitleTextStyle pulls the subtitle half a rem
			// toward the element above it.
			builder.AddComponentParameter(38, "Style", GetSubTitleTextStyle());
			builder.AddComponentParameter(39, "TagName", SubTitleTextTagName);
			builder.AddComponentParameter(40, "Text", SubTitleText);
			builder.AddComponentParameter(41, "TextStyle", SubTitleTextStyle);
			builder.AddComponentParameter(41, "TextAlign", SubTitleTextAlign);
			builder.CloseComponent();
		}

		// Content text defaults to the same H5 style as the title.
		if (ShouldRenderContentText)
		{
			builder.OpenComponent<RadzenText>(42);
			builder.AddComponentParameter(43, "TagName", ContentTextTagName);
			builder.AddComponentParameter(44, "Text", ContentText);
			builder.AddComponentParameter(45, "TextStyle", ContentTextStyle);
			builder.AddComponentParameter(45, "TextAlign", ContentTextAlign);
			builder.CloseComponent();
		}

		if (ShouldRenderChildContent)
		{
			builder.AddContent(46, ChildContent);
		}

		if (ShouldRenderFooterContent)
		{
			// As with the header, the custom footer markup and the icon-and-text footer both carry
			// uw-rz-card-footer.
			builder.OpenElement(47, "div");
			builder.AddAttribute(48, "class", "uw-rz-card-footer");
			builder.AddContent(49, FooterContent);
			builder.CloseElement();
		}
		else if (ShouldRenderFooterIconAndText)
		{
			builder.OpenComponent<RzIconWithText>(50);
			builder.AddComponentParameter(51, "Icon", FooterIcon);
			builder.AddComponentParameter(52, "IconColor", FooterIconColor);
			builder.AddComponentParameter(53, "IconSize", FooterIconSize);
			builder.AddComponentParameter(54, "IconStyle", GetFooterIconStyle());
			builder.AddComponentParameter(55, "TagName", FooterTextTagName);
			builder.AddComponentParameter(56, "Text", FooterText);
			builder.AddComponentParameter(57, "TextAlign", FooterTextAlign);
			builder.AddComponentParameter(58, "TextStyle", FooterTextStyle);
			builder.AddComponentParameter(59, "class", "uw-rz-card-footer");
			builder.CloseComponent();
		}
	}

	/// <summary>
	/// The inline card style comes entirely from the WidthMode extension applied to Width; this
	/// class adds nothing to it.
	/// </summary>
	private string GetCardStyle() =>
		WidthMode.ToCssStyle(Width);

	/// <summary>
	/// All three icon-style helpers return CardStyle.ToIconStyle(), so the header, title and footer
	/// icons share one style per card.
	/// </summary>
	private IconStyle GetHeaderIconStyle() =>
		CardStyle.ToIconStyle();

	private IconStyle GetTitleIconStyle() =>
		CardStyle.ToIconStyle();

	private IconStyle GetFooterIconStyle() =>
		CardStyle.ToIconStyle();

	private string GetSubTitleTextStyle() =>
		"margin-top: -0.5rem;";
}
