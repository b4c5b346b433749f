/*
 * Parity checks and wrapping of integers into an inclusive index range, with fixed 0–5 and 1–6
 * shortcuts built on the general wrap.
 */
using System.Runtime.CompilerServices;

namespace Pellazo.Common.Numerics;

public static class Int32Extensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool IsEven(this int input) => input % 2 == 0;

	/// <summary>
	/// Compares with != 0 because a negative odd number leaves remainder -1, not 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool IsOdd(this int input) => input % 2 != 0;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int GetSafeIndex(this int i, int lower, int upper)
	{
		var range = upper - lower + 1;

		// The second modulo undoes negative remainders: for i = -1 in 0..5, -1 % 6 is -1, plus 6
		// and mod 6 gives 5; i = 7 in 1..6 wraps to 1.
		return ((i - lower) % range + range) % range + lower;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int GetSafeIndexFrom0to5(this int i) => i.GetSafeIndex(0, 5);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int GetSafeIndexFrom1to6(this int i) => i.GetSafeIndex(1, 6);
}
