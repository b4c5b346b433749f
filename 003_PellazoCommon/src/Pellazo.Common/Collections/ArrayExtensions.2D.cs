using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Pellazo.Common.Collections;

/// <summary>
/// Equality helpers for two-dimensional arrays, comparing shape first and then elements in storage
/// order.
/// </summary>
public static class ArrayExtensions {
    /// <summary>
    /// Determines whether two 2D arrays are sequence equal using the specified comparer.
    /// </summary>
    /// <typeparam name="T">Element type.</typeparam>
    /// <param name="a">First 2D array.</param>
    /// <param name="b">Second 2D array.</param>
    /// <param name="comparer">Optional equality comparer. Uses default comparer if null.</param>
    /// <returns>True if the arrays have the same dimensions and matching elements; otherwise false.</returns>
    public static bool SequenceEqual<T>(this T[,] a, T[,] b, IEqualityComparer<T>? comparer = null) {
        // The same instance, including both null, is equal without further checks. If only one is
        // null, GetLength below throws.
        if (ReferenceEquals(a, b)) {
            return true;
        }

        comparer ??= EqualityComparer<T>.Default;

        int rows = a.GetLength(0);
        int cols = a.GetLength(1);

        if (rows != b.GetLength(0) || cols != b.GetLength(1)) {
            return false;
        }

        int total = a.Length;
        // Empty arrays must return here, because a[0, 0] below throws on an array with no
        // elements.
        if (total == 0) {
            return true;
        }

        comparer ??= EqualityComparer<T>.Default;

        // Fast path: if the element is a non-floating primitive and we use the default comparer,
        // we can do raw byte-wise comparison.
        if (!RuntimeHelpers.IsReferenceOrContainsReferences<T>() &&
            typeof(T).IsPrimitive && typeof(T) != typeof(float) && typeof(T) != typeof(double) &&
            ReferenceEquals(comparer, EqualityComparer<T>.Default)
           ) {
            // Floats and doubles are excluded because bitwise equality differs from Equals for NaN
            // and for 0.0 versus -0.0. Example: a 3×4 int array is 12 × 4 = 48 bytes compared.
            int byteLength = total * Unsafe.SizeOf<T>();

            // A rectangular array stores its elements contiguously in row-major order, so offsets
            // from [0, 0] reach every element of both arrays.
            ref T ra0 = ref a[0, 0];
            ref T rb0 = ref b[0, 0];

            ref byte pa = ref Unsafe.As<T, byte>(ref ra0);
            ref byte pb = ref Unsafe.As<T, byte>(ref rb0);

            for (int i = 0; i < byteLength; i++) {
                if (Unsafe.Add(ref pa, i) != Unsafe.Add(ref pb, i)) {
                    return false;
                }
            }

            return true;
        }

        // Slow path: virtual comparer per element
        ref T ea = ref a[0, 0];
        ref T eb = ref b[0, 0];

        for (int i = 0; i < total; i++) {
            if (!comparer.Equals(Unsafe.Add(ref ea, i), Unsafe.Add(ref eb, i))) {
                return false;
            }
        }

        return true;
    }
}
