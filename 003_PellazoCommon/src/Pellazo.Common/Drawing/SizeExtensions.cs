/*
 * Returns width over height as a float; a zero height yields infinity or NaN.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Pellazo.Common.Drawing;
public static class SizeExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float GetAspectRatio(this Size size) => (float)size.Width / size.Height;
}
