using Pellazo.Common.Text;

namespace Pellazo.Blazor.Utils.Common;

public static class EnumHelper
{
    /// <summary>
    /// Gets the Radzen CSS attribute value from an enum.
    /// This converts the name of the enum member to kebab-case.
    /// </summary>
    /// <typeparam name="TEnum">Enumeration including attribute names. Uses kebab-case on dashed compound words.</typeparam>
    /// <param name="value">Instance of TEnum.</param>
    /// <returns>Attribute name.</returns>
    public static string GetCssAttributeValue<TEnum>(this TEnum value) where TEnum : struct, Enum
    {
        // The value is round-tripped through Int32, so a value outside that range, such as a uint
        // value above 2147483647, makes Convert.ToInt32 throw OverflowException.
        var enumValue = (TEnum)Enum.ToObject(typeof(TEnum), Convert.ToInt32(value));
        return enumValue.ToString().ToKebabCase();
    }
}
