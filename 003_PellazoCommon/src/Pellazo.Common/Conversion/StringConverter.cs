/*
 * Turns a string into a value of a requested type by checking the target against string, enums and
 * a fixed list of built-in value types, each parsed with its own TryParse. A failed parse yields
 * null instead of an exception. Only targets outside that list reach Convert.ChangeType, which can
 * throw. The generic wrapper forwards to the Type-based method and casts the boxed result back to
 * T.
 */
using System;

namespace Pellazo.Common.Conversion;

public static class StringConverter {

    /// <summary>
    /// A null result becomes default(T), and T is unconstrained, so a failed int parse returns 0
    /// rather than null.
    /// </summary>
    public static T? ConvertFromString<T>(string value) {
        object? result = ConvertFromString(value, typeof(T));
        return result is null ? default : (T)result;
    }

    /// <summary>
    /// 将字符串转换为指定类型
    /// </summary>
    /// <param name="value">输入字符串值</param>
    /// <param name="targetType">目标类型</param>
    /// <returns>转换后的对象</returns>
    public static object? ConvertFromString(string value, Type targetType) {
        // 处理字符串类型
        if (targetType == typeof(string)) {
            return value;
        }

        // 处理枚举类型
        if (targetType.IsEnum) {
            // Matching ignores case, so "red" matches Red; Enum.TryParse also accepts numeric
            // strings.
            return Enum.TryParse(targetType, value, true, out object? result) ? result : null;
        }

        // 处理其他基本类型
        if (targetType == typeof(bool)) {
            return bool.TryParse(value, out bool result) ? result : null;
        }

        if (targetType == typeof(byte)) {
            return byte.TryParse(value, out byte result) ? result : null;
        }

        if (targetType == typeof(sbyte)) {
            return sbyte.TryParse(value, out sbyte result) ? result : null;
        }

        if (targetType == typeof(char)) {
            // Succeeds only for a string of exactly one character, so "ab" gives null.
            return char.TryParse(value, out char result) ? result : null;
        }

        if (targetType == typeof(DateTime)) {
            // These TryParse overloads use the current culture, so date and number formats can
            // differ between machines.
            return DateTime.TryParse(value, out DateTime result) ? result : null;
        }

        if (targetType == typeof(DateTimeOffset)) {
            return DateTimeOffset.TryParse(value, out DateTimeOffset result) ? result : null;
        }

        if (targetType == typeof(TimeSpan)) {
            return TimeSpan.TryParse(value, out TimeSpan result) ? result : null;
        }

        if (targetType == typeof(Guid)) {
            return Guid.TryParse(value, out Guid result) ? result : null;
        }

        if (targetType == typeof(short)) {
            return short.TryParse(value, out short result) ? result : null;
        }

        if (targetType == typeof(ushort)) {
            return ushort.TryParse(value, out ushort result) ? result : null;
        }

        // Only exact types match, so int? skips this branch and falls through to
        // Convert.ChangeType.
        if (targetType == typeof(int)) {
            return int.TryParse(value, out int result) ? result : null;
        }

        if (targetType == typeof(uint)) {
            return uint.TryParse(value, out uint result) ? result : null;
        }

        if (targetType == typeof(long)) {
            return long.TryParse(value, out long result) ? result : null;
        }

        if (targetType == typeof(ulong)) {
            return ulong.TryParse(value, out ulong result) ? result : null;
        }

        if (targetType == typeof(float)) {
            return float.TryParse(value, out float result) ? result : null;
        }

        if (targetType == typeof(double)) {
            return double.TryParse(value, out double result) ? result : null;
        }

        if (targetType == typeof(decimal)) {
            return decimal.TryParse(value, out decimal result) ? result : null;
        }

        // 尝试使用 Convert.ChangeType 进行最后的转换尝试
        return Convert.ChangeType(value, targetType);
    }
}
