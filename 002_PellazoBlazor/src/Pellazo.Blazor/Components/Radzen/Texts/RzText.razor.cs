/*
 * Wraps RadzenText, passing its text parameters through unchanged and supplying a class built from
 * the caller's Class plus optional Radzen colour classes. EffectiveClass maps the foreground and
 * background TextColorStyle values to utility classes and joins them with Class each time the tree
 * is rendered.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Icons;
using DialogService = Radzen.DialogService;
using RadzenText = Radzen.Blazor.RadzenText;
using TagName = Radzen.Blazor.TagName;
using TextAlign = Radzen.TextAlign;
using TextStyle = Radzen.Blazor.TextStyle;

namespace Pellazo.Blazor.Components.Radzen.Texts;

public class RzText : ComponentBase {
	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IIconSet Icons { get; set; } = null!;
	[Inject] private DialogService DialogService { get; set; } = null!;

	/// <summary>
	/// Collects every attribute the caller sets that matches no parameter here, so it can be
	/// splatted onto RadzenText.
	/// </summary>
	[Parameter(CaptureUnmatchedValues = true)]
	public IReadOnlyDictionary<string, object> AdditionalAttributes { get; set; } = null!;

	[Parameter] public string? Anchor { get; set; }
	[Parameter] public RenderFragment? ChildContent { get; set; }
	[Parameter] public string? Style { get; set; }
	[Parameter] [EditorRequired] public string Text { get; set; } = null!;

	[Parameter] public TagName TagName { get; set; } = TagName.Auto;
	[Parameter] public TextAlign TextAlign { get; set; }
	[Parameter] public TextStyle TextStyle { get; set; } = TextStyle.Body1;
	/// <summary>
	/// Visible is forwarded so that RadzenText decides whether to show anything; this wrapper
	/// itself always opens the component.
	/// </summary>
	[Parameter] public bool Visible { get; set; } = true;

	[Parameter]
	public TextColorStyle TextForegroundStyle { get; set; } = TextColorStyle.Base;

	[Parameter]
	public TextColorStyle TextBackgroundStyle { get; set; } = TextColorStyle.Base;

	[Parameter] public string? Class { get; set; }

	private string EffectiveClass {
		get {
			// Base and any unlisted value give null, which adds no foreground class; the
			// background switch below works the same way.
			string? foregroundColorClass = TextForegroundStyle switch {
				TextColorStyle.Base => null,
				TextColorStyle.Danger => "rz-color-danger",
				TextColorStyle.Info => "rz-color-info",
				TextColorStyle.Primary => "rz-color-primary",
				TextColorStyle.Secondary => "rz-color-secondary",
				TextColorStyle.Success => "rz-color-success",
				TextColorStyle.Warning => "rz-color-warning",
				_ => null
			};

			string? backgroundColorClass = TextBackgroundStyle switch {
				TextColorStyle.Base => null,
				TextColorStyle.Danger => "rz-background-color-danger",
				TextColorStyle.Info => "rz-background-color-info",
				TextColorStyle.Primary => "rz-background-color-primary",
				TextColorStyle.Secondary => "rz-background-color-secondary",
				TextColorStyle.Success => "rz-background-color-success",
				TextColorStyle.Warning => "rz-background-color-warning",
				_ => null
			};

			// With no Class, the two colour classes are joined and trimmed: both set to Base gives
			// an empty string, and a Danger foreground alone gives "rz-color-danger".
			if(string.IsNullOrWhiteSpace(Class)) {
				return $"{foregroundColorClass} {backgroundColorClass}".Trim();
			}

			// Class is returned unchanged when neither colour applies; otherwise, for example,
			// Class "title" with a Danger foreground and a Base background gives "title
			// rz-color-danger" once the trailing space is trimmed.
			return
				string.IsNullOrWhiteSpace(foregroundColorClass)
				&& string.IsNullOrWhiteSpace(backgroundColorClass)
					? Class
					: $"{Class} {foregroundColorClass} {backgroundColorClass}".Trim();
		}
	}

	protected override void BuildRenderTree(RenderTreeBuilder __builder) {
		__builder.OpenComponent<RadzenText>(0);
		__builder.AddMultipleAttributes(1, AdditionalAttributes);
		__builder.AddComponentParameter(2, "Anchor", Anchor);
		__builder.AddComponentParameter(3, "ChildContent", ChildContent);
		__builder.AddComponentParameter(4, "Style", Style);
		__builder.AddComponentParameter(5, "TagName", TagName);
		__builder.AddComponentParameter(6, "Text", Text);
		__builder.AddComponentParameter(7, "TextAlign", TextAlign);
		__builder.AddComponentParameter(8, "TextStyle", TextStyle);
		__builder.AddComponentParameter(9, "Visible", Visible);
		// The built class is passed last, after the splatted attributes and all other parameters.
		__builder.AddComponentParameter(10, "class", EffectiveClass);
		__builder.CloseComponent();
	}
}
