/*
 * Renders a labelled Radzen date picker inside a RadzenFormField, with an optional leading icon
 * and, for required fields, a required-value validator below it. Value, ValueChanged and
 * ValueExpression from RzFormFieldBase pass straight through, so the parent binds to the inner
 * picker as if to this component. Min and Max are given as TValue and turned into DateTime? bounds
 * on each render. The time part is shown only when TValue is DateTime or DateTime?.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen.Blazor;
using Pellazo.Common.Resources;

namespace Pellazo.Razor.Components.Radzen;

/// <summary>
/// DatePicker-File-Klasse
/// </summary>
/// <typeparam name="TValue">Generischer TYp</typeparam>
public partial class RzDatePickerFormField<TValue> : RzFormFieldBase<TValue>
{
  [Parameter]
  public TValue Min { get; set; }

  [Parameter]
  public TValue Max { get; set; }

  /// <summary>
  /// Both bounds are recomputed through GetDateTime on every read, so a changed Min or Max takes
  /// effect on the next render.
  /// </summary>
  private DateTime? EffectiveMin => GetDateTime(Min);
  private DateTime? EffectiveMax => GetDateTime(Max);

  /// <summary>
  /// Any other TValue, such as DateTimeOffset, gives false and hides the time selector.
  /// </summary>
  private bool ShowTime =>
    typeof(TValue) == typeof(DateTime) ||
    typeof(TValue) == typeof(DateTime?);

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
      contentBuilder.OpenComponent<RadzenDatePicker<TValue>>(6);
      // A required field cannot be cleared, and a read-only field also refuses typed input.
      contentBuilder.AddComponentParameter(7, "AllowClear", !Required);
      contentBuilder.AddComponentParameter(8, "AllowInput", !ReadOnly);
      contentBuilder.AddComponentParameter(9, "InitialViewDate", (DateTime?)DateTime.Now);
      contentBuilder.AddComponentParameter(10, "Max", EffectiveMax);
      contentBuilder.AddComponentParameter(11, "Min", EffectiveMin);
      contentBuilder.AddComponentParameter(12, "Name", Name);
      contentBuilder.AddComponentParameter(13, "ReadOnly", ReadOnly);
      contentBuilder.AddComponentParameter(14, "ShowTime", ShowTime);
      contentBuilder.AddComponentParameter(15, "Value", (object?)Value);
      contentBuilder.AddComponentParameter(16, "ValueChanged", EventCallback.Factory.Create<TValue>(this, ValueChanged));
      // ValueExpression lets the edit context identify the bound field for validation messages.
      contentBuilder.AddComponentParameter(17, "ValueExpression", ValueExpression);
      contentBuilder.CloseComponent();
    }));
    builder.AddAttribute(18, "Helper", (RenderFragment)(helperBuilder =>
    {
      if (Required)
      {
        helperBuilder.OpenComponent<RadzenRequiredValidator>(19);
        // The validator finds its input by Name, so this must stay the same value that is given to
        // the picker as its Name.
        helperBuilder.AddComponentParameter(20, "Component", Name);
        helperBuilder.AddComponentParameter(21, "Text", GetValidatorText(Localization.FieldRequiredMessage0, Label));
        helperBuilder.CloseComponent();
      }
    }));
    builder.CloseComponent();
  }
}
