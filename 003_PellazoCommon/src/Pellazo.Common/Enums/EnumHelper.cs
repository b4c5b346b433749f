/*
 * Turns enum member names into spaced display text and answers bit-count questions about flags
 * values. GetDefaultEnumText splits a name at the word starts found by IsWordStart, and the
 * dictionary and joined-flags methods reuse it. Every flags check first reduces the value to an
 * unsigned 64-bit pattern through ToBits.
 */
using System.Collections;
using System.Numerics;
using System.Text;

using Pellazo.Common.Factories;

namespace Pellazo.Common.Enums;
public static class EnumHelper
{
	public static IDictionary GetDictionaryWithDefaultText(Type enumType)
	{
		ArgumentNullException.ThrowIfNull(enumType, nameof(enumType));

		if (!enumType.IsEnum)
		{
			throw Exceptions.MustBeAType(nameof(Enum), nameof(enumType));
		}

		// The dictionary is built by reflection as Dictionary<enumType, string>, so keys are typed
		// enum values even though the return type is the non-generic IDictionary.
		var dict = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(enumType, typeof(string)))!;

		foreach (var value in Enum.GetValues(enumType))
		{
			dict.Add(value, GetDefaultEnumText((Enum)value));
		}
		return dict;
	}

	public static Dictionary<TEnum, string> GetDictionaryWithDefaultText<TEnum>() where TEnum : Enum
	{
		return Enum.GetValues(typeof(TEnum)).Cast<TEnum>().ToDictionary(e => e, e => GetDefaultEnumText(e));
	}

	public static string GetDefaultEnumText<TEnum>(TEnum value) where TEnum : Enum
	{
		return GetDefaultEnumText((Enum)value);
	}

	public static string GetDefaultEnumText(Enum value)
	{
		// Example: "HTTPServer" becomes "HTTP Server" and "FirstName" becomes "First Name".
		string name = value.ToString();

		var sb = new StringBuilder(name.Length + 4);
		sb.Append(name[0]);

		for (int i = 1; i < name.Length; i++)
		{
			if (IsWordStart(name, i))
			{
				sb.Append(' ');
			}

			sb.Append(name[i]);
		}

		return sb.ToString();
	}

	/// <summary>
	/// Gets a value indicating whether the character at an index (greater than 0) of an identifier starts a new word:
	/// an upper-case letter after a lower-case one, the last capital of an acronym followed by a lower-case letter,
	/// or a letter after a digit.
	/// </summary>
	internal static bool IsWordStart(string name, int i)
	{
		char current = name[i];
		char previous = name[i - 1];

		bool lowerToUpper = char.IsUpper(current) && char.IsLower(previous);

		// The digit check keeps forms like "IPv4" whole: at 'P' the next letter is lower-case but
		// a digit follows it, so no space is added.
		bool acronymEnd = char.IsUpper(current) && char.IsUpper(previous) && (i + 1 < name.Length) && char.IsLower(name[i + 1]) && !((i + 2 < name.Length) && char.IsDigit(name[i + 2]));

		bool digitToLetter = char.IsLetter(current) && char.IsDigit(previous);

		return lowerToUpper || acronymEnd || digitToLetter;
	}

	public static string GetJoinedFlagsEnumTexts<TEnum>(TEnum value) where TEnum : struct, Enum
	{
		// Only single-bit defined values are listed, in GetValues order. Set bits with no
		// single-bit member and named combinations add no text, and zero gives an empty string.
		var bits = ToBits(value);
		var cachedFlags = EnumCache<TEnum>.AtomicFlags;
		var sb = new StringBuilder();

		foreach (var (bit, text) in cachedFlags)
		{
			if ((bits & bit) == bit)
			{
				if (sb.Length > 0)
				{
					sb.Append(", ");
				}

				sb.Append(text);
			}
		}

		return sb.ToString();
	}

	private static class EnumCache<TEnum> where TEnum : struct, Enum
	{
		/// <summary>
		/// Built once per TEnum on first use, holding each power-of-two value with its display
		/// text.
		/// </summary>
		public static readonly (ulong Bit, string Text)[] AtomicFlags = [.. Enum.GetValues<TEnum>().Cast<TEnum>().Select(f => ToBits(f)).Where(BitOperations.IsPow2).Select(f => (f, GetDefaultEnumText(((TEnum)Enum.ToObject(typeof(TEnum), f))))),];

		public static readonly ulong AllFlags = AtomicFlags.Aggregate(0UL, (acc, entry) => acc | entry.Bit);
	}

	// Enum checks
	public static bool HasNoFlagsSet<TEnum>(TEnum value) where TEnum : Enum
	{
		return ToBits(value) == 0;
	}

	public static bool HasAnyFlagsSet<TEnum>(TEnum value) where TEnum : Enum
	{
		return ToBits(value) != 0;
	}

	/// <summary>
	/// Counts raw bits, not defined members, so a value of 6 counts as two flags even when 6 has
	/// its own name.
	/// </summary>
	public static bool HasMultipleFlagsSet<TEnum>(TEnum value) where TEnum : Enum
	{
		return CountSetBits(value) > 1;
	}

	public static bool HasAllFlagsSet<TEnum>(TEnum value) where TEnum : Enum
	{
		// Recomputed on each call because this TEnum lacks the struct constraint EnumCache needs.
		// With no single-bit members it returns false.
		var allFlags = Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Select(f => ToBits(f)).Where(BitOperations.IsPow2).Aggregate(0UL, (acc, f) => acc | f);

		var bits = ToBits(value);
		return allFlags != 0 && (bits & allFlags) == allFlags;
	}

	public static bool HasNoOrMultipleFlagsSet<TEnum>(TEnum value) where TEnum : Enum
	{
		int count = CountSetBits(value);
		return count == 0 || count > 1;
	}

	public static bool HasExactlyOneFlagSet<TEnum>(TEnum value) where TEnum : Enum
	{
		return CountSetBits(value) == 1;
	}

	/// <summary>
	/// Signed values are cast to the unsigned type of the same width first, so an sbyte -1 gives
	/// 0xFF rather than all 64 bits set, which keeps bit counts correct.
	/// </summary>
	private static ulong ToBits(Enum value) => Convert.GetTypeCode(value) switch
	{
		TypeCode.SByte => unchecked((byte)Convert.ToSByte(value)),
		TypeCode.Int16 => unchecked((ushort)Convert.ToInt16(value)),
		TypeCode.Int32 => unchecked((uint)Convert.ToInt32(value)),
		TypeCode.Int64 => unchecked((ulong)Convert.ToInt64(value)),
		_ => Convert.ToUInt64(value),
	};

	private static int CountSetBits<TEnum>(TEnum value) where TEnum : Enum
	{
		return BitOperations.PopCount(ToBits(value));
	}
}
