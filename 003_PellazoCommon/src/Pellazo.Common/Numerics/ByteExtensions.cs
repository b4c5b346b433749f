/*
 * Scales a byte to a fraction of a base value; 128 over 255 gives about 0.502.
 */
using System.Runtime.CompilerServices;

namespace Pellazo.Common.Numerics;

public static class ByteExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float ToPercentage(this byte value, byte baseValue = 255) => (float)value / baseValue;
}
