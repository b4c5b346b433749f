/*
 * Formats, converts and flattens Vector3 values: as text, as a color from component fractions, as
 * a 2D point, or as an array.
 */
using System.Drawing;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Pellazo.Common.Numerics;

public static class Vector3Extensions
{
	public static string ToOutput(this Vector3 vector) => $"{{{vector.X:N2}/{vector.Y:N2}/{vector.Z:N2}}}";

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Color ToColor(this Vector3 vector) => Color.FromArgb(vector.X.FromPercentage(255), vector.Y.FromPercentage(255), vector.Z.FromPercentage(255));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PointF ToPointF(this Vector3 vector) => new(vector.X, vector.Z);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float[] AsArray(this Vector3 vector) =>
	[
		vector.X, vector.Y, vector.Z
	];
}
