#region Using Directives
using System;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using Radzen;
using Radzen.Blazor;

using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Radzen.Indicators;
#endregion Using Directives

/// <summary>
/// Represents a reusable loading indicator component that displays skeletal placeholders.
/// </summary>
/// <remarks>Use the <see cref="RzLoadingIndicator" /> component to provide a visual loading state for text, form,
/// table, and card layouts.</remarks>
public class RzLoadingIndicator : ComponentBase
{
	#region "Internal Services"

	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IIconSet Icons { get; set; } = null!;
	[Inject] private DialogService DialogService { get; set; } = null!;

	#endregion "Internal Services"

	#region "Component Parameters"

	/// <summary>
	/// Gets or sets the type of skeleton layout rendered by the indicator.
	/// </summary>
	/// <remarks>Use this property to select the placeholder layout that best matches the content being loaded.
	/// The selected variant determines the skeleton composition shown to the user.</remarks>
	[Parameter]
	public IndicatorVariant IndicatorVariant { get; set; } = IndicatorVariant.Simple;

	/// <summary>
	/// Gets or sets an optional width, in REM units, used to size the loading indicator presentation.
	/// </summary>
	/// <remarks>
	/// Use this property when the hosting layout needs the indicator to fit a specific width budget.
	/// When omitted, the indicator defaults to <c>40rem</c>.
	/// </remarks>
	[Parameter]
	public double? WidthRem { get; set; }

	/// <summary>
	/// Gets or sets the number of generic form-field placeholder rows rendered by a form indicator.
	/// </summary>
	[Parameter]
	public int FormFields { get; set; } = 8;

	/// <summary>
	/// Gets or sets the number of table column placeholders rendered by a table indicator.
	/// </summary>
	[Parameter]
	public int TableColumns { get; set; } = 4;

	/// <summary>
	/// Gets or sets the number of table rows rendered by a table indicator.
	/// </summary>
	[Parameter]
	public int TableRows { get; set; } = 10;

	#endregion Component Parameters

	#region "Internal Fields"

	/// <summary>
	/// Stores the computed width applied to the text header skeleton placeholder.
	/// </summary>
	private string _textHeaderStyle = string.Empty;

	/// <summary>
	/// Stores the computed width and height applied to the body text skeleton placeholder.
	/// </summary>
	private string _textContentStyle = string.Empty;

	/// <summary>
	/// Stores the computed width applied to generic form-field skeleton placeholders.
	/// </summary>
	private string _formFieldStyle = string.Empty;

	/// <summary>
	/// Stores the computed width applied to the form action button placeholders.
	/// </summary>
	private string _formButtonStyle = string.Empty;

	/// <summary>
	/// Stores the computed width applied to the table header skeleton cells.
	/// </summary>
	private string _tableHeaderStyle = string.Empty;

	/// <summary>
	/// Stores the computed maximum width applied to the card indicator container.
	/// </summary>
	private string _cardStyle = string.Empty;

	/// <summary>
	/// Stores the computed width and height applied to the card indicator action buttons.
	/// </summary>
	private string _cardButtonStyle = string.Empty;

	#endregion Internal Fields

	#region Lifecycle Methods

	/// <inheritdoc />
	protected override void OnParametersSet()
	{
		base.OnParametersSet();

		// Worked example with the 40rem default: half width 20rem, body height 5rem, form buttons
		// 8rem, card buttons 8rem, table header cells 40 / 4 / 2 = 5rem.
		double totalWidthRem = WidthRem.GetValueOrDefault(40d);
		double halfWidthRem = totalWidthRem / 2d;
		// Body text height is a quarter of the half width, for example 20rem gives 5rem.
		double textContentHeightRem = halfWidthRem / 4d;
		// Buttons are capped at 8rem. Below 16rem each takes half the width so two still fit, for
		// example 12rem gives 6rem each. Both branches meet at 8rem when the width is exactly
		// 16rem.
		double formButtonWidthRem = totalWidthRem >= 16d ? 8d : totalWidthRem / 2d;
		double cardWidthRem = totalWidthRem;
		double cardButtonWidthRem = cardWidthRem / 5d;
		// A TableColumns of zero divides to infinity here. No header cell is rendered in that
		// case, so the value is never shown.
		double tableHeaderWidthRem = totalWidthRem / TableColumns / 2d;

		// Invariant formatting keeps a dot as the decimal separator under any current culture, for
		// example "12.5rem" rather than "12,5rem", which CSS would not accept.
		_textHeaderStyle = FormattableString.Invariant($"width: {halfWidthRem}rem;");
		_textContentStyle = FormattableString.Invariant($"width: {halfWidthRem}rem; height: {textContentHeightRem}rem;");
		// Form field rows reuse the header width, half of the total.
		_formFieldStyle = _textHeaderStyle;
		_formButtonStyle = FormattableString.Invariant($"width: {formButtonWidthRem}rem;");
		_cardStyle = FormattableString.Invariant($"max-width: {cardWidthRem}rem;");
		_cardButtonStyle = FormattableString.Invariant($"width: {cardButtonWidthRem}rem; height: 2rem;");
		_tableHeaderStyle = FormattableString.Invariant($"width: {tableHeaderWidthRem}rem;");
	}

	#endregion Lifecycle Methods

	#region Render Methods

	/// <inheritdoc />
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Variants not listed below render nothing.
		switch (IndicatorVariant)
		{
			case IndicatorVariant.Simple:
				// The simple variant is a single unstyled text skeleton at its default size.
				AddSkeleton(builder, 0, null, SkeletonVariant.Text);
				break;

			case IndicatorVariant.Text:
				builder.OpenComponent<RzStack>(10);
				builder.AddComponentParameter(11, "Orientation", Orientation.Vertical);
				builder.AddAttribute(12, "ChildContent", (RenderFragment)(content =>
				{
					AddSkeleton(content, 13, _textHeaderStyle, SkeletonVariant.Text);
					AddSkeleton(content, 14, _textContentStyle, SkeletonVariant.Text);
				}));
				builder.CloseComponent();
				break;

			case IndicatorVariant.Form:
				builder.OpenComponent<RzStack>(20);
				builder.AddComponentParameter(21, "Orientation", Orientation.Vertical);
				builder.AddAttribute(22, "ChildContent", (RenderFragment)(content =>
				{
					// A FormFields value of zero or less renders no field rows, and only the two
					// button placeholders appear.
					for (int field = 0; field < FormFields; field++)
					{
						AddSkeleton(content, 23, _formFieldStyle, SkeletonVariant.Text);
					}

					content.OpenComponent<RzStack>(24);
					content.AddComponentParameter(25, "Orientation", Orientation.Horizontal);
					content.AddComponentParameter(26, "class", "rz-mt-4");
					content.AddAttribute(27, "ChildContent", (RenderFragment)(buttons =>
					{
						AddSkeleton(buttons, 28, _formButtonStyle, SkeletonVariant.Text);
						AddSkeleton(buttons, 29, _formButtonStyle, SkeletonVariant.Text);
					}));
					content.CloseComponent();
				}));
				builder.CloseComponent();
				break;

			case IndicatorVariant.Table:
				builder.OpenComponent<RadzenTable>(30);
				builder.AddAttribute(31, "ChildContent", (RenderFragment)(table =>
				{
					table.OpenComponent<RadzenTableHeader>(32);
					table.AddAttribute(33, "ChildContent", (RenderFragment)(header =>
					{
						header.OpenComponent<RadzenTableHeaderRow>(34);
						header.AddAttribute(35, "ChildContent", (RenderFragment)(headerRow =>
						{
							// Header cells and body cells both follow TableColumns, so every row
							// has as many cells as the header.
							for (int column = 0; column < TableColumns; column++)
							{
								headerRow.OpenComponent<RadzenTableHeaderCell>(36);
								headerRow.AddAttribute(37, "ChildContent", (RenderFragment)(cell =>
									AddSkeleton(cell, 38, _tableHeaderStyle, SkeletonVariant.Text)));
								headerRow.CloseComponent();
							}
						}));
						header.CloseComponent();
					}));
					table.CloseComponent();

					table.OpenComponent<RadzenTableBody>(39);
					table.AddAttribute(40, "ChildContent", (RenderFragment)(body =>
					{
						// A TableRows value of zero or less leaves the body empty, and only the
						// header row shows.
						for (int row = 0; row < TableRows; row++)
						{
							body.OpenComponent<RadzenTableRow>(41);
							body.AddAttribute(42, "ChildContent", (RenderFragment)(tableRow =>
							{
								for (int column = 0; column < TableColumns; column++)
								{
									tableRow.OpenComponent<RadzenTableCell>(43);
									tableRow.AddAttribute(44, "ChildContent", (RenderFragment)(cell =>
										AddSkeleton(cell, 45, null, SkeletonVariant.Text)));
									tableRow.CloseComponent();
								}
							}));
							body.CloseComponent();
						}
					}));
					table.CloseComponent();
				}));
				builder.CloseComponent();
				break;

			case IndicatorVariant.Card:
				builder.OpenComponent<RadzenCard>(50);
				// The card's max-width keeps it within the width budget, while still letting it
				// shrink in narrower hosts.
				builder.AddComponentParameter(51, "Style", _cardStyle);
				builder.AddComponentParameter(52, "Variant", Variant.Text);
				builder.AddAttribute(53, "ChildContent", (RenderFragment)(card =>
				{
					card.OpenComponent<RzStack>(54);
					card.AddComponentParameter(55, "Orientation", Orientation.Vertical);
					card.AddAttribute(56, "ChildContent", (RenderFragment)(content =>
					{
						content.OpenComponent<RzStack>(57);
						content.AddComponentParameter(58, "AlignItems", AlignItems.Center);
						content.AddComponentParameter(59, "Orientation", Orientation.Horizontal);
						content.AddComponentParameter(60, "class", "rz-mb-4");
						content.AddAttribute(61, "ChildContent", (RenderFragment)(cardHeader =>
						{
							AddSkeleton(cardHeader, 62, null, SkeletonVariant.Circular);
							AddSkeleton(cardHeader, 63, null, SkeletonVariant.Text);
						}));
						content.CloseComponent();

						// These percentages are relative to the card, whose width is capped by
						// _cardStyle.
						AddSkeleton(content, 64, "width: 100%;", SkeletonVariant.Text);
						AddSkeleton(content, 65, "width: 80%;", SkeletonVariant.Text);
						AddSkeleton(content, 66, "width: 90%;", SkeletonVariant.Text);

						content.OpenComponent<RzStack>(67);
						content.AddComponentParameter(68, "Orientation", Orientation.Horizontal);
						content.AddComponentParameter(69, "class", "rz-mt-4");
						content.AddAttribute(70, "ChildContent", (RenderFragment)(buttons =>
						{
							AddSkeleton(buttons, 71, _cardButtonStyle, SkeletonVariant.Text);
							AddSkeleton(buttons, 72, _cardButtonStyle, SkeletonVariant.Text);
						}));
						content.CloseComponent();
					}));
					card.CloseComponent();
				}));
				builder.CloseComponent();
				break;
		}
	}

	/// <summary>
	/// Adds an animated skeleton placeholder with an optional inline style.
	/// </summary>
	private static void AddSkeleton(RenderTreeBuilder builder, int sequence, string? style, SkeletonVariant variant)
	{
		// Parameter sequence numbers are compared only within this skeleton's own frame. The fixed
		// 1 to 3 therefore do not clash with the caller's sequence numbers.
		builder.OpenComponent<RadzenSkeleton>(sequence);
		builder.AddComponentParameter(1, "Animation", SkeletonAnimation.Wave);
		// Style is left out when null, so RadzenSkeleton keeps its own default sizing.
		if (style is not null)
		{
			builder.AddComponentParameter(2, "Style", style);
		}
		builder.AddComponentParameter(3, "Variant", variant);
		builder.CloseComponent();
	}

	#endregion Render Methods
}
