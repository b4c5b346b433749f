/*
 * Converts a Color's red, green and blue bytes to a Vector3 by passing each through ToPercentage;
 * alpha is dropped.
 */
using System.Drawing;
using System.Numerics;
using System.Runtime.CompilerServices;

using Pellazo.Common.Numerics;

namespace Pellazo.Common.Drawing;
public static class ColorExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Vector3 ToVector3(this Color color) => new(color.R.ToPercentage(), color.G.ToPercentage(), color.B.ToPercentage());
}
