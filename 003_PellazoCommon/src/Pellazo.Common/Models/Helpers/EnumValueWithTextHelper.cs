/*
 * Lazily pairs each value Enum.GetValues returns for TEnum with its default display text from
 * EnumHelper.
 */
namespace Pellazo.Common.Models.Helpers;

using Pellazo.Common.Enums;

public static class EnumValueWithTextHelper
{
    public static IEnumerable<EnumValueWithText<TEnum>> GetEnumValuesWithText<TEnum>()
        where TEnum : Enum
    {
        foreach (TEnum value in Enum.GetValues(typeof(TEnum)))
        {
            yield return new EnumValueWithText<TEnum>(value, EnumHelper.GetDefaultEnumText(value));
        }
    }
}
