/*
 * Renders a labelled RadzenNumeric input inside a RadzenFormField, with an optional leading icon
 * and a required-value validator when Required is set. Value, ValueChanged and ValueExpression
 * from RzFormFieldBase pass straight through to the numeric input. Bounds are taken as whole
 * numbers and widened to decimal for Radzen.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen.Blazor;
using Pellazo.Common.Resources;

namespace Pellazo.Razor.Components.Radzen;

/// <summary>
/// Numeric-File-Klasse
/// </summary>
/// <typeparam name="TValue">Generischer TYp</typeparam>
public partial class RzNumericFormField<TValue> : RzFormFieldBase<TValue>
{
  /// <summary>
  /// Min and Max accept only int? bounds whatever TValue is, so fractional limits such as 0.5
  /// cannot be set here.
  /// </summary>
  [Parameter]
  public int? Min { get; set; }

  [Parameter]
  public int? Max { get; set; }

  [Inject]
  private NavigationManager NavigationManager { get; set; } = default!;

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.OpenComponent<RadzenFormField>(0);
    builder.AddComponentParameter(1, "Text", Label);
    builder.AddAttribute(2, "Start", (RenderFragment)(startBuilder =>
    {
      if (Icon is not null)
      {
        startBuilder.OpenComponent<RadzenIcon>(3);
        startBuilder.AddComponentParameter(4, "Icon", Icon);
        startBuilder.CloseComponent();
      }
    }));
    builder.AddAttribute(5, "ChildContent", (RenderFragment)(contentBuilder =>
    {
      contentBuilder.OpenComponent<RadzenNumeric<TValue>>(6);
      // The nullable cast keeps null as null, so an unset bound stays unset, while Max = 100
      // arrives as 100m.
      contentBuilder.AddComponentParameter(7, "Max", (decimal?)Max);
      contentBuilder.AddComponentParameter(8, "Min", (decimal?)Min);
      contentBuilder.AddComponentParameter(9, "Name", Name);
      contentBuilder.AddComponentParameter(10, "ReadOnly", ReadOnly);
      contentBuilder.AddComponentParameter(11, "Value", Value);
      contentBuilder.AddComponentParameter(12, "ValueChanged", EventCallback.Factory.Create<TValue>(this, ValueChanged));
      contentBuilder.AddComponentParameter(13, "ValueExpression", ValueExpression);
      contentBuilder.CloseComponent();
    }));
    builder.AddAttribute(14, "Helper", (RenderFragment)(helperBuilder =>
    {
      // Unlike the date and drop-down fields, AllowClear is not set here, so Required only adds
      // the validator.
      if (Required)
      {
        helperBuilder.OpenComponent<RadzenRequiredValidator>(15);
        helperBuilder.AddComponentParameter(16, "Component", Name);
        helperBuilder.AddComponentParameter(17, "Text", GetValidatorText(Localization.FieldRequiredMessage0, Label));
        helperBuilder.CloseComponent();
      }
    }));
    builder.CloseComponent();
  }
}
