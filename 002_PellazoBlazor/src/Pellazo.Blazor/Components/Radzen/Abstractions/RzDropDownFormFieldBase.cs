/*
 * Abstract base for drop-down form fields that adds Radzen drop-down parameters and can build its
 * own options from an enum type when no Data is given. EffectiveData picks the item source, and
 * EffectiveTextProperty and EffectiveValueProperty point the Radzen control at the matching
 * members. UsesEnumData and EffectiveData test Data and EnumType in the same order, so derived
 * markup can rely on all three agreeing.
 */
using Microsoft.AspNetCore.Components;
using Radzen;

using Pellazo.Common.Enums;
using Pellazo.Common.Factories;

namespace Pellazo.Blazor.Components.Radzen.Abstractions;

public abstract class RzDropDownFormFieldBase<TValue> : RzSearchableFormFieldBase<TValue>,
    IHasAllowClear,
    IHasDisabledProperty,
    IHasValueProperty
{
    [Parameter]
    public bool AllowClear { get; set; }

    [Parameter]
    public virtual bool AllowFiltering { get; set; }

    [Parameter]
    public bool AllowSelectAll { get; set; } = true;

    [Parameter]
    public bool AllowVirtualization { get; set; }

    [Parameter]
    public bool Chips { get; set; }

    [Parameter]
    public int Count { get; set; }

    [Parameter]
    public string? DisabledProperty { get; set; }

    [Parameter]
    public RenderFragment? FooterTemplate { get; set; }

    [Parameter]
    public RenderFragment? HeaderTemplate { get; set; }

    [Parameter]
    public IEqualityComparer<object>? ItemComparer { get; set; }

    [Parameter]
    public bool Multiple { get; set; }

    [Parameter]
    public string? RemoveChipTitle { get; set; }

    [Parameter]
    public bool ResetSelectedIndexOnFilter { get; set; }

    [Parameter]
    public string? SelectedItemsText { get; set; }

    [Parameter]
    public bool ShowValueTemplateOnEmpty { get; set; }

    [Parameter]
    public string? ValueProperty { get; set; }

    [Parameter]
    public RenderFragment<object>? ValueTemplate { get; set; }

    [Parameter]
    public int VirtualizationOverscanCount { get; set; }

    /// <summary>
    /// Explicit Data always wins over EnumType, and the result is null when neither is set.
    /// </summary>
    protected System.Collections.IEnumerable? EffectiveData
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

            if (EnumType.IsEnum == false)
            {
                // A non-enum EnumType throws when the getter runs, not when the parameter is
                // assigned.
                throw Exceptions.MustBeAType(nameof(Enum), nameof(EnumType));
            }

            // The projection is lazy and a new one is built on each get, so the resolver runs each
            // time the result is enumerated.
            IEnumerable<EnumDropDownItem> items = Enum.GetValues(EnumType)
                .Cast<Enum>()
                .Select(enumValue =>
                {
                    // The boxed enum value must unbox to TValue, for example when TValue is
                    // EnumType itself; otherwise this cast throws.
                    TValue value = (TValue)(object)enumValue;

                    // A missing resolver, or one that returns null for a value, falls back to the
                    // default enum text.
                    string text = EnumTextResolver?.Invoke(value)
                                  ?? Pellazo.Common.Enums.EnumHelper.GetDefaultEnumText(enumValue);

                    return new EnumDropDownItem(value, text);
                });

            return items;
        }
    }

    /// <summary>
    /// In enum mode the Radzen control reads option text from EnumDropDownItem.Text, ignoring any
    /// TextProperty the caller supplied.
    /// </summary>
    protected string? EffectiveTextProperty => UsesEnumData
        ? nameof(EnumDropDownItem.Text)
        : TextProperty;

    protected string? EffectiveValueProperty => UsesEnumData
        ? nameof(EnumDropDownItem.Value)
        : ValueProperty;

    [Parameter]
    public virtual bool FilterAsYouType { get; set; } = true;

    [Parameter]
    public int MaxSelectedLabels { get; set; } = 4;

    [Parameter]
    public Type? EnumType { get; set; }

    [Parameter]
    public Func<TValue, string?>? EnumTextResolver { get; set; }

    [Parameter]
    public string OpenPopupKey { get; set; } = "Enter";

    [Parameter]
    public int PageSize { get; set; } = 5;

    [Parameter]
    public string Separator { get; set; } = ",";

    protected bool UsesEnumData => Data is null && EnumType is not null;

    /// <summary>
    /// Each option pairs a typed enum value with its display text, and these are the member names
    /// the Effective properties refer to.
    /// </summary>
    protected sealed record EnumDropDownItem(TValue Value, string Text);
}
