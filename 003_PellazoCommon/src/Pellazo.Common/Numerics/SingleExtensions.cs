/*
 * Converts between degrees and radians through MathUtils.DegToRadFactor and turns a fraction back
 * into a rounded integer share of a base value.
 */
using System.Runtime.CompilerServices;
using Pellazo.Common.Maths;

namespace Pellazo.Common.Numerics;

public static class SingleExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float ToDeg(float radians) => radians / MathUtils.DegToRadFactor;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float ToRad(float degrees) => degrees * MathUtils.DegToRadFactor;

	/// <summary>
	/// Math.Round rounds halves to even, so 0.5 of 5 gives 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int FromPercentage(this float value, int baseValue) => (int)Math.Round(value * baseValue);
}
