/*
 * Float and integer helpers for angle conversion, near-integer division tests, parity checks and
 * wrap-around indexing into an inclusive range.
 */
using System.Runtime.CompilerServices;

namespace Pellazo.Common.Maths;

public static class MathUtils
{
    public const float Epsilon = 1e-06f;
    public const float DegToRadFactor = 0.017453292f;

    /// <summary>
    /// Result holds the rounded quotient even when false: 7 / 2 = 3.5 rounds to 4, misses by 0.5
    /// and fails, while 6 / 2 succeeds with 3.
    /// </summary>
    public static bool TryGetInteger(float dividend, float divisor, out int result)
    {
        result = 0;
        if (divisor == 0.0f)
        {
            return false;
        }
        float target = dividend / divisor;
        float rounded = MathF.Floor(target + 0.5f);
        float diff = target - rounded;
        result = (int)rounded;
        return MathF.Abs(diff) < Epsilon;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float DegToRad(float degrees)
    {
        return degrees * DegToRadFactor;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float RadToDeg(float radians)
    {
        return radians / DegToRadFactor;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsEven(int value)
    {
        return value % 2 == 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsOdd(int value)
    {
        // Compares with zero rather than one because the C# remainder keeps the sign, so -3 % 2 is
        // -1.
        return value % 2 != 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetSafeIndex(int i, int lower, int upper)
    {
        int range = (upper - lower) + 1;
        // Adding range before the second modulo makes negative remainders positive: i = -1 in 0..5
        // gives (-1 + 6) % 6 = 5, and i = 7 in 1..6 gives 1.
        return ((i - lower) % range + range) % range + lower;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetSafeIndexFrom0to5(int i)
    {
        return GetSafeIndex(i, 0, 5);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetSafeIndexFrom1to6(int i)
    {
        return GetSafeIndex(i, 1, 6);
    }

    /// <summary>
    /// Fast 2^-n where n &lt;= 1023
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double HalfPow(int n)
    {
        // Puts 1023 - n in the IEEE 754 exponent field with a zero mantissa; n = 3 gives exponent
        // 1020, so 2^(1020 - 1023) = 0.125.
        return BitConverter.Int64BitsToDouble((long)(1023 - n) << 52);
    }
}
