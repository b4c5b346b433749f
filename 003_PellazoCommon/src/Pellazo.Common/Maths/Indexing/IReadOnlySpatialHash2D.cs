/*
 * Read-only queries over items indexed on X and Z: within a radius of a point, or inside an
 * axis-aligned box.
 */
using System.Collections.Generic;
using System.Numerics;

namespace Pellazo.Common.Maths;

public interface IReadOnlySpatialHash2D<T> {
    int Count { get; }
    IEnumerable<T> QueryRadius(Vector3 center, float radius);
    IEnumerable<T> QueryAabbXZ(float minX, float minZ, float maxX, float maxZ);
}
