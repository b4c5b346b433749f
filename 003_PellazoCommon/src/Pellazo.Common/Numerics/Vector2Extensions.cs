/*
 * Formats a vector as {X/Y} with two decimals each, e.g. {1.00/2.50}.
 */
using System.Numerics;

namespace Pellazo.Common.Numerics;

public static class Vector2Extensions
{
	public static string ToOutput(this Vector2 vector) => $"{{{vector.X:N2}/{vector.Y:N2}}}";
}
