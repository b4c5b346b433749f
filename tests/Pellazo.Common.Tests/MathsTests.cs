/*
 * Tests for the geometry and maths helpers: a spatial hash over the XZ plane, flat-topped hex
 * geometry and its corner-index helpers, mesh generators, the MinMax range type and weighted dice.
 * The spatial-hash tests insert, move and remove items, then query by radius and by XZ box. The
 * dice tests sample thousands of rolls, so they assert ranges and averages rather than exact
 * values.
 */
using System.Numerics;
using Pellazo.Common.Geometry;
using Pellazo.Common.Maths;
using Pellazo.Common.Numerics;
using static Pellazo.Common.Geometry.HexGeometry;

namespace Pellazo.Common.Tests;

public class MathsTests
{
    #region Spatial hash

    [Fact]
    public void SpatialHash_FindsItemsByCell()
    {
        // Cells are 10 by 10 and only X and Z decide the cell, so item a is still found near Y 0
        // although it sits at Y 5.
        var hash = new SpatialHash2D<string>(10, 10);
        hash.Insert("a", new Vector3(1, 5, 1));
        hash.Insert("b", new Vector3(15, 0, 1));
        hash.Insert("c", new Vector3(-5, 0, 35));

        // Queries work at cell granularity: a lies at XZ (1,1), about 1.41 from (2,2), yet a
        // radius-1 query still returns it.
        Assert.Equal(["a"], hash.QueryRadius(new Vector3(2, 0, 2), 1));
        // Radius 2 around X 9 reaches the neighbouring cell, X 10 to 20, which holds b. Order()
        // keeps the comparison independent of the order results come back in.
        Assert.Equal(["a", "b"], hash.QueryRadius(new Vector3(9, 0, 2), 2).Order());
        // c at X -5, Z 35 lies inside the box spanning X -10 to -1 and Z 30 to 39.
        Assert.Equal(["c"], hash.QueryAabbXZ(-10, 30, -1, 39));
        Assert.Equal(3, hash.Count);
    }

    [Fact]
    public void SpatialHash_ReinsertMovesItemAndRemoveLeavesNoStaleEntry()
    {
        var hash = new SpatialHash2D<string>(10, 10);
        hash.Insert("a", new Vector3(1, 0, 1));
        // Inserting an existing item again moves it rather than adding a duplicate. Count
        // therefore stays 1 and the old cell no longer returns it.
        hash.Insert("a", new Vector3(25, 0, 1));

        Assert.Equal(1, hash.Count);
        Assert.Empty(hash.QueryRadius(new Vector3(1, 0, 1), 0));
        Assert.Equal(["a"], hash.QueryAabbXZ(-100, -100, 100, 100));

        hash.Update("a", new Vector3(-25, 0, 1));
        Assert.Equal(["a"], hash.QueryRadius(new Vector3(-25, 0, 1), 0));

        Assert.True(hash.Remove("a"));
        // The second Remove reports false because the item is already gone.
        Assert.False(hash.Remove("a"));
        Assert.Empty(hash.QueryAabbXZ(-100, -100, 100, 100));
        Assert.Equal(0, hash.Count);
    }

    #endregion
    #region Hex geometry

    [Fact]
    public void HexGeometry_CalculatesCornersAndMidpoints()
    {
        // With these arguments, outer corners lie 2 units and inner corners 1 unit from the centre
        // along X, and Y is copied from the centre. The outer height is then 2·√3, about 3.46.
        var hex = CalculateFrom(4, 1, new Vector3(10, 2, 20));

        Assert.Equal(new Vector3(10, 2, 20), hex.Center);
        Assert.Equal(new Vector3(12, 2, 20), hex.OuterRight);
        Assert.Equal(new Vector3(11, 2, 20), hex.InnerRight);
        // OuterLeft comes out of trigonometry with rounding error, so it is compared with a 1e-4
        // tolerance instead of exactly.
        Assert.Equal(new Vector3(8, 2, 20), hex.OuterLeft, new ToleranceComparer());
        Assert.Equal((hex.OuterRight + hex.OuterTopRight) / 2, hex.MidTopRight);
        Assert.True(hex.OuterTopRight.Z < 20, "flat-topped hex: top has smaller Z");
        Assert.Equal(2 * MathF.Sqrt(3), hex.OuterHeight, 5);
    }

    private sealed class ToleranceComparer : IEqualityComparer<Vector3>
    {
        public bool Equals(Vector3 x, Vector3 y) => Vector3.Distance(x, y) < 1e-4f;
        /// <summary>
        /// Returning a constant hash keeps vectors that are equal within the tolerance from ever
        /// hashing apart.
        /// </summary>
        public int GetHashCode(Vector3 obj) => 0;
    }

    [Theory]
    [InlineData(Point.InnerRight, 1, 7, 8)]
    [InlineData(Point.InnerTopRight, 2, 9, 10)]
    [InlineData(Point.InnerBottomRight, 6, 17, 18)]
    [InlineData(Point.OuterRight, 1, 7, 8)]
    [InlineData(Point.OuterTopLeft, 3, 11, 12)]
    [InlineData(Point.MidTopRight, 1, 7, 8)]
    [InlineData(Point.MidBottomRight, 6, 17, 18)]
    public void TranslateIndex_MapsPointToItsCorner(Point point, int inner, int outer, int mid)
    {
        // Inner indices run 1 to 6 from the right corner. For inner index k, the outer index is
        // 2k+5 and the mid index 2k+6; for example, top right gives 2, 9 and 10. Points in the
        // same direction share all three.
        Assert.Equal((inner, outer, mid), (TranslateToInnerIndex(point), TranslateToOuterIndex(point), TranslateToMidIndex(point)));
    }

    [Theory]
    [InlineData(1, 1, 1)]
    [InlineData(6, 6, 0)]
    [InlineData(7, 1, 1)]
    [InlineData(0, 6, 0)]
    [InlineData(-7, 5, 5)]
    [InlineData(-1, 5, 5)]
    [InlineData(12, 6, 0)]
    public void GetSafeIndex_WrapsIntoRange(int i, int from1to6, int from0to5)
    {
        // Indices wrap every 6 steps, negatives included: -7 gives 5 in both ranges, while 6 and
        // 12 give 6 and 0. The extension and static forms must agree.
        Assert.Equal((from1to6, from0to5), (i.GetSafeIndexFrom1to6(), i.GetSafeIndexFrom0to5()));
        Assert.Equal((from1to6, from0to5), (MathUtils.GetSafeIndexFrom1to6(i), MathUtils.GetSafeIndexFrom0to5(i)));
    }

    [Fact]
    public void GetEdgeSides_ListsOuterSidesOfBorderHexes()
    {
        // Corner hex (0,0) of a 5 by 5 grid has four outward sides and the far corner (4,4) has
        // three. A grid 4 hexes wide is rejected with NotSupportedException.
        Assert.Equal([Side.TopRight, Side.Top, Side.TopLeft, Side.BottomLeft], GetEdgeSides(0, 0, 5, 5));
        Assert.Equal([Side.Bottom, Side.BottomRight, Side.TopRight], GetEdgeSides(4, 4, new System.Drawing.Size(5, 5)));
        Assert.Throws<NotSupportedException>(() => GetEdgeSides(0, 0, 4, 5));
    }

    [Fact]
    public void GeometryUtils_CreatesRectangleAndBox()
    {
        // A 2 by 4 rectangle in the XZ plane gives four XYZ corners centred on the origin at Y 0,
        // which is 12 floats.
        Assert.Equal([-1, 0, -2, 1, 0, -2, 1, 0, 2, -1, 0, 2], GeometryUtils.CreateRectangle(2, 4, GeometryUtils.Plane.XZ));
        // A box is 36 vertices of three floats each; with normals each vertex has six floats. For
        // a 2 by 4 by 6 box the first vertex is (-1,2,-3) with normal (0,0,-1).
        Assert.Equal(36 * 3, GeometryUtils.CreateBox(new Vector3(2, 2, 2)).Length);

        var withNormals = GeometryUtils.CreateBox(2, 4, 6, createNormals: true);
        Assert.Equal(36 * 6, withNormals.Length);
        Assert.Equal([-1, 2, -3, 0, 0, -1], withNormals[..6]);
        // Each 18-float chunk is one triangle of three vertices. The sign of its cross product
        // dotted with the stored normal must be the same for every triangle, so all faces share
        // one winding relative to their normals.
        var windings = withNormals.Chunk(18).Select(t =>
        {
            Vector3 a = new(t[0], t[1], t[2]), b = new(t[6], t[7], t[8]), c = new(t[12], t[13], t[14]);
            return MathF.Sign(Vector3.Dot(Vector3.Cross(b - a, c - a), new Vector3(t[3], t[4], t[5])));
        });
        Assert.Single(windings.Distinct());
    }

    #endregion
    #region MinMax and random

    [Fact]
    public void MinMax_ParsesTracksAndNormalizes()
    {
        // Parse takes the target type, splits on an en dash and trims spaces. ToString writes the
        // range back without spaces.
        var range = (MinMax<int>)MinMax<int>.Parse(typeof(MinMax<int>), " 3 – 9 ");
        Assert.Equal((3, 9), (range.Min, range.Max));
        Assert.Equal("3–9", range.ToString());

        // Each Track call widens a bound and returns true only when something changed. 5 lies
        // inside 1 to 9, and TrackMin(2) fails because Min is already 1.
        Assert.True(range.Track(1));
        Assert.False(range.Track(5));
        Assert.True(range.TrackMax(12));
        Assert.False(range.TrackMin(2));
        Assert.Equal((1, 12), (range.Min, range.Max));

        // The normalized distance of 3 in 2 to 6 is (3-2)/(6-2) = 0.25. The lerp factor of 0.5 in
        // -1 to 1 is (0.5+1)/2 = 0.75.
        Assert.Equal(0.25, new MinMax<double>(2, 6).GetNormalizedDistance(3));
        Assert.Equal(0.75f, new MinMax<float>(-1, 1).GetLerpFactor(0.5f));
    }

    [Fact]
    public void MinMax_ParseRejectsWrongSeparatorAndType()
    {
        // A hyphen is not accepted as the separator, and the type argument must be a MinMax type.
        var format = Assert.Throws<FormatException>(() => MinMax<int>.Parse(typeof(MinMax<int>), "3-9"));
        Assert.Equal("'3-9' is not a valid range; expected two values separated by '–'.", format.Message);

        var type = Assert.Throws<InvalidOperationException>(() => MinMax<int>.Parse(typeof(int), "3–9"));
        Assert.Equal("Type 'System.Int32' does not match type 'Pellazo.Common.Maths.MinMax`1[T]'.", type.Message);
    }

    [Theory]
    [InlineData(RandomUtils.Weight.None)]
    [InlineData(RandomUtils.Weight.Low)]
    [InlineData(RandomUtils.Weight.Center)]
    [InlineData(RandomUtils.Weight.High)]
    public void RandomUtils_DiceStayInRange(RandomUtils.Weight weight)
    {
        for (var n = 0; n < 2000; n++)
        {
            Assert.InRange(RandomUtils.Next1D6(weight), 1, 6);
            Assert.InRange(RandomUtils.Next2D6(weight), 2, 12);
            Assert.InRange(RandomUtils.Next1D8(weight), 1, 8);
        }
    }

    [Fact]
    public void RandomUtils_WeightsShiftTheResults()
    {
        // Averages over 4000 rolls. A fair die averages 3.5, so Low must land below 3 and High
        // above 4.
        double Mean(RandomUtils.Weight w) => Enumerable.Range(0, 4000).Average(_ => RandomUtils.Next1D6(w));

        Assert.InRange(Mean(RandomUtils.Weight.Low), 1, 3);
        Assert.InRange(Mean(RandomUtils.Weight.High), 4, 6);
        // Items with weight 0 are never picked, so only b can come back. With an empty first list,
        // the single element of the second list is returned.
        Assert.Equal("b", RandomUtils.NextWeighted(["a", "b", "c"], [0, 5, 0]));
        Assert.Equal("x", RandomUtils.NextWeighted([], ["x"]));

        // Lists of different lengths throw, and the message states both counts.
        var ex = Assert.Throws<Exception>(() => RandomUtils.NextWeighted(["a"], [1, 2]));
        Assert.Equal("Expected 1 items, but found 2.", ex.Message);
    }

    #endregion
}
