/*
 * Converts an enum value to its member name, then kebab-cases it.
 */
using System;
using Pellazo.Common.Text;

namespace Pellazo.Razor.Utils.Common
{
    public static class EnumHelper
    {
        public static string GetAttributeValue<TEnum>(TEnum value) where TEnum : struct, Enum
        {
            // Undefined values come out as digits; Convert.ToInt32 throws for values beyond int
            // range.
            return Enum.ToObject(typeof(TEnum), Convert.ToInt32(value)).ToString()!.ToKebabCase();
        }
    }
}
