/*
 * Converts arbitrary objects to primitive values without throwing, returning a caller-supplied
 * default when the input is null, blank or unparseable. Each numeric, date, Guid, char and
 * TimeSpan method turns the value into text with ToString and hands it to the matching TryParse.
 * It does this through one of two private helpers, one for plain results and one for nullable
 * ones. Boolean conversion has its own path that also accepts yes/no style words, and the string
 * methods only call ToString.
 */
using System.Numerics;
namespace Pellazo.Common.Conversion;
public static class SafeConvert
{
	// TryParse helpers
	private delegate bool TryParseDelegate<T>(string value, out T result) where T : struct;

	private static T TryParseConvert<T>(TryParseDelegate<T> parser, object? value, T defaultValue) where T : struct
	{
		if (value is null)
		{
			return defaultValue;
		}

		// The value is known non-null here, and even a boxed number goes through text. A double
		// 3.7 passed to ToInt32 becomes "3.7", int.TryParse fails, and the default is returned
		// rather than 3 or 4.
		string s = ToNullableString(value)!;
		if (string.IsNullOrWhiteSpace(s))
		{
			return defaultValue;
		}

		// These TryParse overloads take no format provider, so parsing follows the current
		// culture, and the same text can parse differently, or fail, under different cultures.
		if (!parser(s, out T result))
		{
			return defaultValue;
		}

		return result;
	}

	/// <summary>
	/// Follows the same steps as TryParseConvert, but the default may itself be null, so null,
	/// blank or unparseable input gives null unless a default is supplied.
	/// </summary>
	private static T? TryParseConvertToNullable<T>(TryParseDelegate<T> parser, object? value, T? defaultValue) where T : struct
	{
		if (value is null)
		{
			return defaultValue;
		}

		string? s = ToNullableString(value);
		if (string.IsNullOrWhiteSpace(s))
		{
			return defaultValue;
		}

		if (!parser(s, out T result))
		{
			return defaultValue;
		}

		return result;
	}

	// Generic IParsable methods (for types that implement IParsable<T>)
	public static T ToParsable<T>(object? value, T defaultValue = default) where T : struct, IParsable<T>
	{
		// T.TryParse is a static abstract member reached through IParsable<T>, and passing null as
		// the provider means the current culture is used.
		return TryParseConvert((string s, out T result) => T.TryParse(s, null, out result), value, defaultValue);
	}

	public static T? ToNullableParsable<T>(object? value, T? defaultValue = default) where T : struct, IParsable<T>
	{
		return TryParseConvertToNullable((string s, out T result) => T.TryParse(s, null, out result), value, defaultValue);
	}

	// Specific type conversions
	public static bool ToBoolean(object? value, bool defaultValue = false)
	{
		// ToNullableBoolean already falls back to defaultValue, so the ?? only satisfies the
		// nullable-to-bool conversion and never changes the result.
		bool? result = ToNullableBoolean(value, defaultValue);
		return result ?? defaultValue;
	}

	public static byte ToByte(object? value, byte defaultValue = 0)
	{
		return TryParseConvert(byte.TryParse, value, defaultValue);
	}

	public static char ToChar(object? value, char defaultValue = '\0')
	{
		// char.TryParse succeeds only for text of exactly one character, so "ab" or the number 65
		// (text "65") return the default.
		return TryParseConvert(char.TryParse, value, defaultValue);
	}

	public static DateTime ToDateTime(object? value, DateTime defaultValue = default)
	{
		return TryParseConvert(DateTime.TryParse, value, defaultValue);
	}

	public static DateTimeOffset ToDateTimeOffset(object? value, DateTimeOffset defaultValue = default)
	{
		return TryParseConvert(DateTimeOffset.TryParse, value, defaultValue);
	}

	public static decimal ToDecimal(object? value, decimal defaultValue = 0)
	{
		return TryParseConvert(decimal.TryParse, value, defaultValue);
	}

	public static double ToDouble(object? value, double defaultValue = 0)
	{
		return TryParseConvert(double.TryParse, value, defaultValue);
	}

	public static Guid ToGuid(object? value, Guid defaultValue = default)
	{
		return TryParseConvert(Guid.TryParse, value, defaultValue);
	}

	public static short ToInt16(object? value, short defaultValue = 0)
	{
		return TryParseConvert(short.TryParse, value, defaultValue);
	}

	public static int ToInt32(object? value, int defaultValue = 0)
	{
		return TryParseConvert(int.TryParse, value, defaultValue);
	}

	public static long ToInt64(object? value, long defaultValue = 0)
	{
		return TryParseConvert(long.TryParse, value, defaultValue);
	}

	public static sbyte ToSByte(object? value, sbyte defaultValue = 0)
	{
		return TryParseConvert(sbyte.TryParse, value, defaultValue);
	}

	public static float ToSingle(object? value, float defaultValue = 0)
	{
		return TryParseConvert(float.TryParse, value, defaultValue);
	}

	/// <summary>
	/// Unlike the parsing methods, blank strings are returned as they are; only null input, or a
	/// ToString returning null, gives defaultValue.
	/// </summary>
	public static string ToString(object? value, string defaultValue = "") => value?.ToString() ?? defaultValue;

	public static TimeSpan ToTimeSpan(object? value, TimeSpan defaultValue = default)
	{
		return TryParseConvert(TimeSpan.TryParse, value, defaultValue);
	}

	public static ushort ToUInt16(object? value, ushort defaultValue = 0)
	{
		return TryParseConvert(ushort.TryParse, value, defaultValue);
	}

	public static uint ToUInt32(object? value, uint defaultValue = 0)
	{
		return TryParseConvert(uint.TryParse, value, defaultValue);
	}

	public static ulong ToUInt64(object? value, ulong defaultValue = 0)
	{
		return TryParseConvert(ulong.TryParse, value, defaultValue);
	}

	// Nullable specific type conversions
	public static bool? ToNullableBoolean(object? value, bool? defaultValue = default)
	{
		if (value is null)
		{
			return defaultValue;
		}

		string s = ToString(value);
		if (string.IsNullOrWhiteSpace(s))
		{
			return defaultValue;
		}

		// bool.TryParse accepts "True", "false" and similar in any letter case, ignoring
		// surrounding whitespace.
		if (bool.TryParse(s, out bool b))
		{
			return b;
		}

		// Handle common truthy/falsy strings
		switch (s.ToLower())
		{
			case "yes":
			case "on":
			case "true":
			case "1":
				return true;
			case "no":
			case "off":
			case "false":
			case "0":
				return false;
		}

		return defaultValue;
	}

	public static byte? ToNullableByte(object? value, byte? defaultValue = default)
	{
		return TryParseConvertToNullable(byte.TryParse, value, defaultValue);
	}

	public static char? ToNullableChar(object? value, char? defaultValue = default)
	{
		return TryParseConvertToNullable(char.TryParse, value, defaultValue);
	}

	public static DateTime? ToNullableDateTime(object? value, DateTime? defaultValue = default)
	{
		return TryParseConvertToNullable(DateTime.TryParse, value, defaultValue);
	}

	public static DateTimeOffset? ToNullableDateTimeOffset(object? value, DateTimeOffset? defaultValue = default)
	{
		return TryParseConvertToNullable(DateTimeOffset.TryParse, value, defaultValue);
	}

	public static decimal? ToNullableDecimal(object? value, decimal? defaultValue = default)
	{
		return TryParseConvertToNullable(decimal.TryParse, value, defaultValue);
	}

	public static double? ToNullableDouble(object? value, double? defaultValue = default)
	{
		return TryParseConvertToNullable(double.TryParse, value, defaultValue);
	}

	public static Guid? ToNullableGuid(object? value, Guid? defaultValue = default)
	{
		return TryParseConvertToNullable(Guid.TryParse, value, defaultValue);
	}

	public static short? ToNullableInt16(object? value, short? defaultValue = default)
	{
		return TryParseConvertToNullable(short.TryParse, value, defaultValue);
	}

	public static int? ToNullableInt32(object? value, int? defaultValue = default)
	{
		return TryParseConvertToNullable(int.TryParse, value, defaultValue);
	}

	public static long? ToNullableInt64(object? value, long? defaultValue = default)
	{
		return TryParseConvertToNullable(long.TryParse, value, defaultValue);
	}

	public static sbyte? ToNullableSByte(object? value, sbyte? defaultValue = default)
	{
		return TryParseConvertToNullable(sbyte.TryParse, value, defaultValue);
	}

	public static float? ToNullableSingle(object? value, float? defaultValue = default)
	{
		return TryParseConvertToNullable(float.TryParse, value, defaultValue);
	}

	/// <summary>
	/// ToNullableString feeds every parsing helper above, so a type's ToString output decides what
	/// text gets parsed.
	/// </summary>
	public static string? ToNullableString(object? value, string? defaultValue = default) => value?.ToString() ?? defaultValue;

	public static TimeSpan? ToNullableTimeSpan(object? value, TimeSpan? defaultValue = default)
	{
		return TryParseConvertToNullable(TimeSpan.TryParse, value, defaultValue);
	}

	public static ushort? ToNullableUInt16(object? value, ushort? defaultValue = default)
	{
		return TryParseConvertToNullable(ushort.TryParse, value, defaultValue);
	}

	public static uint? ToNullableUInt32(object? value, uint? defaultValue = default)
	{
		return TryParseConvertToNullable(uint.TryParse, value, defaultValue);
	}

	public static ulong? ToNullableUInt64(object? value, ulong? defaultValue = default)
	{
		return TryParseConvertToNullable(ulong.TryParse, value, defaultValue);
	}
}
