using System.Runtime.CompilerServices;

namespace Pellazo.Common.Numerics;

public static class SingleExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float ToDeg(float radians) => radians / 0.017453292f;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float ToRad(float degrees) => degrees * 0.017453292f;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int FromPercentage(this float value, int baseValue) => (int)Math.Round(value * baseValue);
}
