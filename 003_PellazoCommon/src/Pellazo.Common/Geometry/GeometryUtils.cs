using System.Numerics;

namespace Pellazo.Common.Geometry;

/// <summary>
/// Builds flat vertex arrays (x, y, z per vertex) for simple shapes centred on the origin.
/// </summary>
public static class GeometryUtils
{
    /// <summary>
    /// Defines plane types.
    /// </summary>
    public enum Plane
    {
        XY = 0, XZ = 1, YZ = 2,
        /// <summary>
        /// Axis names alias the plane perpendicular to that axis, so Plane.X equals Plane.YZ (2)
        /// and takes the same switch arm.
        /// </summary>
        X = YZ, Y = XZ, Z = XY
    }

    /// <summary>
    /// Creates a rectangle with the specified dimensions in the given plane.
    /// </summary>
    /// <param name="dimension1">The first dimension value.</param>
    /// <param name="dimension2">The second dimension value.</param>
    /// <param name="plane">The plane to construct the rectangle in.</param>
    /// <returns>A float array with position values for a rectangle.</returns>
    public static float[] CreateRectangle(float dimension1, float dimension2, Plane plane)
    {
        // Half extents centre the rectangle on the origin. Example: 4 by 2 in XY gives corners at
        // x ±2 and y ±1.
        float d1H = dimension1 / 2;
        float d2H = dimension2 / 2;
        
        // Returns 12 floats: four corners in the order (-,-), (+,-), (+,+), (-,+), with dimension1
        // along the first axis of the plane name and dimension2 along the second.
        return plane switch
        {
            Plane.XY =>
            [
                -d1H, -d2H, 0,
                d1H, -d2H, 0,
                d1H, d2H, 0,
                -d1H, d2H, 0
            ],
            Plane.XZ =>
            [
                -d1H, 0, -d2H, 
                d1H, 0, -d2H,
                d1H, 0, d2H,
                -d1H, 0, d2H
            ],
            Plane.YZ =>
            [
                0, -d1H, -d2H,
                0, d1H, -d2H,
                0, d1H, d2H,
                0, -d1H, d2H
            ],
            _ => throw new ArgumentOutOfRangeException(nameof(plane))
        };
    }

    /// <summary>
    /// Creates a 3D box in three dimensions (x, y, z).
    /// </summary>
    /// <param name="dimensions">The 3D dimension size of the box (XYZ corresponding to x, y, z).</param>
    /// <param name="createNormals">Whether to calculate and generate normals for each vertex.</param>
    /// <returns>A float array with position/normal values for a rectangle.</returns>
    public static float[] CreateBox(Vector3 dimensions, bool createNormals = false)
        => CreateBox(dimensions.X, dimensions.Y, dimensions.Z, createNormals);

    /// <summary>
    /// Creates a 3D box in three dimensions (x, y, z).
    /// </summary>
    /// <param name="dimensionX">The x dimension size.</param>
    /// <param name="dimensionY">The y dimension size. </param>
    /// <param name="dimensionZ">The z dimension size.</param>
    /// <param name="createNormals">Whether to calculate and generate normals for each vertex.</param>
    /// <returns>A float array with position/normal values for a rectangle.</returns>
    public static float[] CreateBox(float dimensionX, float dimensionY, float dimensionZ, bool createNormals = false)
    {
        // Example: dimensions 2, 4, 6 give half extents 1, 2, 3, so every corner coordinate is ±1,
        // ±2 or ±3.
        float dx = dimensionX / 2f;
        float dy = dimensionY / 2f;
        float dz = dimensionZ / 2f;
        
        // The result is 36 vertices: six faces of two triangles each. The stride is 3 floats, or 6
        // with the normal after each position, so 108 or 216 floats in all.
        List<float> vertices = [];

        // front
        float localX = 0f, localY = 0f, localZ = -1f;
        // Each face repeats its corners rather than sharing them, so every vertex can carry that
        // face's normal. Within a face the third and fourth vertices coincide, as do the first and
        // sixth, where the two triangles meet.
        AddVertex(-dx, dy, -dz, localX, localY, localZ);
        AddVertex(-dx, -dy, -dz, localX, localY, localZ);
        AddVertex(dx, -dy, -dz, localX, localY, localZ);
        AddVertex(dx, -dy, -dz, localX, localY, localZ);
        AddVertex(dx, dy, -dz, localX, localY, localZ);
        AddVertex(-dx, dy, -dz, localX, localY, localZ);
        
        // left
        localX = -1f; localY = 0f; localZ = 0f;
        AddVertex(-dx, -dy, dz, localX, localY, localZ);
        AddVertex(-dx, -dy, -dz, localX, localY, localZ);
        AddVertex(-dx, dy, -dz, localX, localY, localZ);
        AddVertex(-dx, dy, -dz, localX, localY, localZ);
        AddVertex(-dx, dy, dz, localX, localY, localZ);
        AddVertex(-dx, -dy, dz, localX, localY, localZ);
        
        // right
        localX = 1f; localY = 0f; localZ = 0f;
        AddVertex(dx, -dy, -dz, localX, localY, localZ);
        AddVertex(dx, -dy, dz, localX, localY, localZ);
        AddVertex(dx, dy, dz, localX, localY, localZ);
        AddVertex(dx, dy, dz, localX, localY, localZ);
        AddVertex(dx, dy, -dz, localX, localY, localZ);
        AddVertex(dx, -dy, -dz, localX, localY, localZ);

        // back
        localX = 0f; localY = 0f; localZ = 1f;
        AddVertex(-dx, -dy, dz, localX, localY, localZ);
        AddVertex(-dx, dy, dz, localX, localY, localZ);
        AddVertex(dx, dy, dz, localX, localY, localZ);
        AddVertex(dx, dy, dz, localX, localY, localZ);
        AddVertex(dx, -dy, dz, localX, localY, localZ);
        AddVertex(-dx, -dy, dz, localX, localY, localZ);
        
        // top
        localX = 0f; localY = 1f; localZ = 0f;
        AddVertex(-dx, dy, -dz, localX, localY, localZ);
        AddVertex(dx, dy, -dz, localX, localY, localZ);
        AddVertex(dx, dy, dz, localX, localY, localZ);
        AddVertex(dx, dy, dz, localX, localY, localZ);
        AddVertex(-dx, dy, dz, localX, localY, localZ);
        AddVertex(-dx, dy, -dz, localX, localY, localZ);

        // bottom
        localX = 0f; localY = -1f; localZ = 0f;
        AddVertex(-dx, -dy, -dz, localX, localY, localZ);
        AddVertex(-dx, -dy, dz, localX, localY, localZ);
        AddVertex(dx, -dy, dz, localX, localY, localZ);
        AddVertex(dx, -dy, dz, localX, localY, localZ);
        AddVertex(dx, -dy, -dz, localX, localY, localZ);
        AddVertex(-dx, -dy, -dz, localX, localY, localZ);
        
        return vertices.ToArray();

        // Appends to vertices and reads createNormals from the enclosing call. Normals are left
        // out, not zeroed, when it is false.
        void AddVertex(float px, float py, float pz, float nx, float ny, float nz)
        {
            vertices.Add(px);
            vertices.Add(py);
            vertices.Add(pz);
            if (createNormals)
            {
                vertices.Add(nx);
                vertices.Add(ny);
                vertices.Add(nz);
            }
        }
    }
}
