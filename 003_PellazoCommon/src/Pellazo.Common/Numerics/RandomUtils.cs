/*
 * Random helpers on Random.Shared: uniform integers, doubles and booleans, dice rolls that can
 * lean toward the low, high or middle of a range, and picks from arrays, lists or weighted
 * options. Weighted integer rolls give each value a weight from MathUtils.HalfPow of its distance
 * to the favoured end or middle and walk the running sum; weighted option picks do the same with
 * integer weights.
 */
using Pellazo.Common.Factories;
using Pellazo.Common.Maths;

namespace Pellazo.Common.Numerics;

public static class RandomUtils
{
	public enum Weight
	{
		None = 0,
		Low = 1,
		Center = 2,
		High = 3
	}

	public static int Next() => Random.Shared.Next();

	public static int Next(int exclusiveMax) => Random.Shared.Next(exclusiveMax);

	public static int Next(int inclusiveMin, int exclusiveMax) => Random.Shared.Next(inclusiveMin, exclusiveMax);

	public static double NextDouble() => Random.Shared.NextDouble();

	public static double NextDouble(double min, double max) => ((max - min) * NextDouble()) + min;

	public static bool NextBoolean() => (Random.Shared.NextInt64() & 1) != 0;

	public static int Next1D6(Weight weight = Weight.None) => Next(1, 6, weight);
	public static int Next2D6(Weight weight = Weight.None) => Next(2, 12, weight);
	public static int Next1D8(Weight weight = Weight.None) => Next(1, 8, weight);

	/// <summary>
	/// Both bounds are inclusive, unlike the two-argument Next; None falls back to a uniform roll
	/// over the same range.
	/// </summary>
	public static int Next(int inclusiveMin, int inclusiveMax, Weight weight)
	{
		if (weight == Weight.None)
		{
			return Next(inclusiveMin, inclusiveMax + 1);
		}
		double totalWeight = 0;

		// For an even-sized range both middle values count as the center: for 1..6, center is 3
		// and centerIfEven is 4, so both get distance 0; for 2..12 both are 7.
		var center = (inclusiveMin + inclusiveMax) >> 1;
		var centerIfEven = (inclusiveMin + inclusiveMax + 1) >> 1;

		for (int i = inclusiveMin; i <= inclusiveMax; i++)
		{
			var deltaAbs = weight switch
			{
				Weight.Low => i - inclusiveMin,
				Weight.High => inclusiveMax - i,
				Weight.Center => Math.Min(Math.Abs(i - center), Math.Abs(i - centerIfEven)),
				_ => 0,
			};
			totalWeight += MathUtils.HalfPow(deltaAbs);
		}

		// Target lies in [0, totalWeight); the second loop recomputes each weight in the same
		// order and returns the first value whose running sum reaches it.
		var target = Random.Shared.NextDouble() * totalWeight;
		var pick = 0.0;

		for (int i = inclusiveMin; i <= inclusiveMax; i++)
		{
			var deltaAbs = weight switch
			{
				Weight.Low => i - inclusiveMin,
				Weight.High => inclusiveMax - i,
				Weight.Center => Math.Min(Math.Abs(i - center), Math.Abs(i - centerIfEven)),
				_ => 0,
			};

			pick += MathUtils.HalfPow(deltaAbs);

			if (target <= pick)
			{
				return i;
			}
		}

		return inclusiveMax;
	}

	public static T Next<T>(this T[] values) => values[Next(0, values.Length)];
	public static T Next<T>(this IList<T> values) => values[Next(0, values.Count)];

	/// <summary>
	/// Pairs values with weights by index after checking the two arrays have the same length.
	/// </summary>
	public static object NextWeighted(object[] values, int[] weights)
	{
		Exceptions.ThrowIfMismatch(values.Length, weights.Length);

		var options = new (object value, int weight)[values.Length];

		for (int x = 0; x < values.Length; x++)
		{
			options[x] = (values[x], weights[x]);
		}

		return NextWeighted(options);
	}

	public static object NextWeighted((object value, int weight)[] options, object[]? fallbackValues = null)
	{
		if (options.Length == 0)
		{
			if (fallbackValues?.Length is null or 0)
			{
				throw new ArgumentException("options or fallbackValues must have a count greater than zero.");
			}
		}

		var totalWeight = options.Sum(o => o.weight);

		// With no positive total, the pick is uniform among options, or among fallbackValues when
		// options is empty.
		if (totalWeight <= 0)
		{
			return options.Length == 0
				? fallbackValues!.Next()!
				: options.Next().value;
		}

		// Roll runs from 1 to totalWeight; with weights 1 and 3, roll 1 returns the first option
		// and 2 to 4 the second.
		var roll = Next(1, totalWeight + 1);
		var cumulative = 0;

		foreach (var option in options)
		{
			cumulative += option.weight;

			if (roll <= cumulative)
			{
				return option.value;
			}
		}

		throw new InvalidOperationException("No matching value found.");
	}
}
