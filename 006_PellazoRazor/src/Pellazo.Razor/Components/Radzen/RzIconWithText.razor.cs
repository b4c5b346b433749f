/*
 * Lays out an icon and an optional text side by side in a RadzenStack, vertically centred with a
 * 1rem gap. The icon is delegated to RzIconWithSize, which receives the icon name, color, size and
 * style. Anchor, Style, TagName, TextAlign and TextStyle go only to the RadzenText. Attributes in
 * AdditionalAttributes are applied to the stack, not to the icon or the text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;
using Pellazo.Razor.Enumerations.Radzen;

namespace Pellazo.Razor.Components.Radzen;

public partial class RzIconWithText : RzComponentBase
{
  [Parameter]
  public string? Icon { get; set; }

  [Parameter]
  public string? IconColor { get; set; }

  [Parameter]
  public IconSize IconSize { get; set; }

  [Parameter]
  public IconStyle? IconStyle { get; set; }

  [Parameter]
  public string? Anchor { get; set; }

  [Parameter]
  public string? Style { get; set; }

  /// <summary>
  /// The HTML TAG to render.
  /// </summary>
  [Parameter]
  public TagName TagName { get; set; } = TagName.Auto;

  [Parameter]
  public string? Text { get; set; }

  [Parameter]
  public TextAlign TextAlign { get; set; }

  /// <summary>
  /// Full Blazor text style options.
  /// </summary>
  [Parameter]
  public TextStyle TextStyle { get; set; } = TextStyle.Body1;

  [Inject]
  private NavigationManager NavigationManager { get; set; } = default!;

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<RadzenStack>(0);
    builder.AddComponentParameter(1, "AlignItems", AlignItems.Center);
    builder.AddComponentParameter(2, "Gap", "1rem");
    builder.AddComponentParameter(3, "Orientation", Orientation.Horizontal);
    builder.AddMultipleAttributes(4, AdditionalAttributes);
    builder.AddAttribute(5, "ChildContent", (RenderFragment)(contentBuilder =>
    {
      // RzIconWithSize is always added but renders nothing when Icon is null. With no icon and
      // blank text, the stack is empty.
      contentBuilder.OpenComponent<RzIconWithSize>(6);
      contentBuilder.AddComponentParameter(7, "Icon", Icon);
      contentBuilder.AddComponentParameter(8, "IconColor", IconColor);
      contentBuilder.AddComponentParameter(9, "IconSize", IconSize);
      contentBuilder.AddComponentParameter(10, "IconStyle", IconStyle);
      contentBuilder.CloseComponent();
      // Null, empty or whitespace-only Text skips the RadzenText entirely and leaves only the
      // icon.
      if (!string.IsNullOrWhiteSpace(Text))
      {
        contentBuilder.OpenComponent<RadzenText>(11);
        contentBuilder.AddComponentParameter(12, "Anchor", Anchor);
        contentBuilder.AddComponentParameter(13, "Style", Style);
        contentBuilder.AddComponentParameter(14, "TagName", TagName);
        contentBuilder.AddComponentParameter(15, "Text", Text);
        contentBuilder.AddComponentParameter(16, "TextAlign", TextAlign);
        contentBuilder.AddComponentParameter(17, "TextStyle", TextStyle);
        contentBuilder.CloseComponent();
      }
    }));
    builder.CloseComponent();
  }
}
