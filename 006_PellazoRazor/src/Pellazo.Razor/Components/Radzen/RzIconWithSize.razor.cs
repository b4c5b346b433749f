/*
 * Renders a RadzenIcon with the given name, color and style, sized by a CSS class derived from
 * IconSize. Nothing at all is rendered when Icon is null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;
using Pellazo.Razor.Enumerations.Radzen;
using Pellazo.Razor.Extensions.Radzen;

namespace Pellazo.Razor.Components.Radzen;

public partial class RzIconWithSize : RzComponentBase
{
  /// <summary>
  /// Icon-Name (z. B. "favorite", "star")
  /// </summary>
  [Parameter]
  public string? Icon { get; set; }

  /// <summary>
  /// Icon-Farbe (CSS-Farbe, z. B. "var(--rz-primary)", "#ff0000")
  /// </summary>
  [Parameter]
  public string? IconColor { get; set; }

  /// <summary>
  /// Icon-Stil (Filled oder Outlined)
  /// </summary>
  [Parameter]
  public IconStyle? IconStyle { get; set; }

  /// <summary>
  /// Icon-Größe
  /// </summary>
  [Parameter]
  public IconSize IconSize { get; set; }

  /// <summary>
  /// Recomputed on each render through the ToCssClass extension, so a changed IconSize updates the
  /// class.
  /// </summary>
  private string IconCssClass => IconSize.ToCssClass();

  [Inject]
  private NavigationManager NavigationManager { get; set; } = default!;

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    if (Icon is not null)
    {
      builder.OpenComponent<RadzenIcon>(0);
      builder.AddComponentParameter(1, "Icon", Icon);
      builder.AddComponentParameter(2, "IconColor", IconColor);
      builder.AddComponentParameter(3, "IconStyle", IconStyle);
      // The extra attributes from the base are spread first, then the class derived from IconSize
      // is added as a separate parameter.
      builder.AddMultipleAttributes(4, AttributesWithoutClass);
      builder.AddComponentParameter(5, "class", IconCssClass);
      builder.CloseComponent();
    }
  }
}
