/*
 * Renders a filterable, virtualized Radzen drop-down inside a RadzenFormField, with an optional
 * leading icon and a required-value validator when Required is set. Items come from Data, bound
 * through TextProperty and ValueProperty. When Data is null, they come from every value of the
 * enum named by EnumType, wrapped in EnumDropDownItem records. In the enum case the property names
 * switch to the record's Text and Value, so the caller sets neither. Selections flow back through
 * ValueChanged from RzFormFieldBase.
 */
using System.Collections;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;
using Pellazo.Common.Enums;
using Pellazo.Common.Factories;
using Pellazo.Common.Resources;

namespace Pellazo.Razor.Components.Radzen;

/// <summary>
/// Helferklasse zur Verwendung der RadzenDropDown-Komponente.
/// </summary>
/// <typeparam name="TValue"></typeparam>
public partial class RzDropDownFormField<TValue> : RzFormFieldBase<TValue>
{
  [Parameter]
  public IEnumerable? Data { get; set; }

  [Parameter]
  public Type? EnumType { get; set; }

  [Parameter]
  public string? TextProperty { get; set; }

  [Parameter]
  public string? ValueProperty { get; set; }

  [Parameter]
  public Func<TValue, string>? EnumTextResolver { get; set; }

  /// <summary>
  /// Data takes precedence: a non-null Data makes EnumType ignored even when both are set.
  /// </summary>
  private bool UsesEnumData => Data is null && EnumType is not null;
  /// <summary>
  /// These strings must match the property names of EnumDropDownItem. Renaming the record's members
  /// breaks the text and value lookup.
  /// </summary>
  private string? EffectiveTextProperty => UsesEnumData ? "Text" : TextProperty;
  private string? EffectiveValueProperty => UsesEnumData ? "Value" : ValueProperty;

  private IEnumerable? DropDownData
  {
    get
    {
      if (Data is not null)
      {
        return Data;
      }

      if (EnumType is null)
      {
        return null;
      }

      // This throws while rendering, because DropDownData is read only from BuildRenderTree.
      if (!EnumType.IsEnum)
      {
        throw Exceptions.MustBeAType("Enum", nameof(EnumType));
      }

      // The sequence is lazy and rebuilt on each read, so EnumTextResolver runs whenever the
      // drop-down enumerates it, not once.
      return Enum
        .GetValues(EnumType)
        .Cast<Enum>()
        .Select(enumValue =>
        {
          // The cast succeeds when TValue is EnumType or its nullable form. An unrelated TValue
          // throws InvalidCastException here.
          var value = (TValue)(object)enumValue;
          // A missing resolver, or a null result from it, falls back to
          // EnumHelper.GetDefaultEnumText. For example, a resolver that returns null for one
          // member uses the default text for that member only.
          return new EnumDropDownItem(value, EnumTextResolver?.Invoke(value) ?? EnumHelper.GetDefaultEnumText(enumValue));
        });
    }
  }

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
      contentBuilder.OpenComponent<RadzenDropDown<TValue>>(6);
      contentBuilder.AddComponentParameter(7, "AllowClear", !Required);
      contentBuilder.AddComponentParameter(8, "AllowFiltering", true);
      contentBuilder.AddComponentParameter(9, "AllowSelectAll", false);
      contentBuilder.AddComponentParameter(10, "AllowVirtualization", true);
      contentBuilder.AddComponentParameter(11, "Data", DropDownData);
      // Typed filter text matches anywhere in an item's text and ignores case.
      contentBuilder.AddComponentParameter(12, "FilterCaseSensitivity", FilterCaseSensitivity.CaseInsensitive);
      contentBuilder.AddComponentParameter(13, "FilterOperator", StringFilterOperator.Contains);
      contentBuilder.AddComponentParameter(14, "Name", Name);
      contentBuilder.AddComponentParameter(15, "ReadOnly", ReadOnly);
      contentBuilder.AddComponentParameter(16, "TextProperty", EffectiveTextProperty);
      contentBuilder.AddComponentParameter(17, "Value", Value);
      contentBuilder.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<TValue>(this, ValueChanged));
      contentBuilder.AddComponentParameter(19, "ValueExpression", ValueExpression);
      contentBuilder.AddComponentParameter(20, "ValueProperty", EffectiveValueProperty);
      contentBuilder.CloseComponent();
    }));
    builder.AddAttribute(21, "Helper", (RenderFragment)(helperBuilder =>
    {
      if (Required)
      {
        helperBuilder.OpenComponent<RadzenRequiredValidator>(22);
        helperBuilder.AddComponentParameter(23, "Component", Name);
        helperBuilder.AddComponentParameter(24, "Text", GetValidatorText(Localization.FieldRequiredMessage0, Label));
        helperBuilder.CloseComponent();
      }
    }));
    builder.CloseComponent();
  }

  private sealed record EnumDropDownItem(TValue Value, string Text);
}
