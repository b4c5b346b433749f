/*
 * Builds the 19 vertex positions of one flat-topped hexagon and lays such hexagons out on a grid
 * of columns and rows in the X–Z plane, with Y used for height levels. CalculateFrom derives every
 * radius and spacing from the outer diameter, then fills one array: the center, six inner corners,
 * six outer corners, and six edge midpoints averaged from neighbouring outer corners. Static
 * lookup tables turn a corner number 0–5 into its slot in that array, and the Point enum's numeric
 * values are those slots. The grid methods size, center and place hexes, with odd-numbered columns
 * shifted half a row along +Z.
 */
using System.Numerics;
using Pellazo.Common.Maths;
using Pellazo.Common.Numerics;

namespace Pellazo.Common.Geometry
{
    /// <summary>
    /// Calculates all the vertex locations of a flat-topped hex shape in accordance with the various measurements.
    /// </summary>
    public sealed class HexGeometry
    {
        /// <summary>
        /// Each member's value is its index in Vertices, so the order here is binding: 0 is the
        /// center, 1–6 the inner corners, and 7–18 alternate an outer corner and the midpoint of
        /// the edge that follows it.
        /// </summary>
        public enum Point
        {
            Center,

            InnerRight,
            InnerTopRight,
            InnerTopLeft,
            InnerLeft,
            InnerBottomLeft,
            InnerBottomRight,

            OuterRight,
            MidTopRight,
            OuterTopRight,
            MidTop,
            OuterTopLeft,
            MidTopLeft,
            OuterLeft,
            MidBottomLeft,
            OuterBottomLeft,
            MidBottom,
            OuterBottomRight,
            MidBottomRight
        }
        /// <summary>
        /// Side k lies between outer corner k and corner k+1, the same edge as mid point k; values
        /// are 0–5 and feed the Translate methods as corner numbers.
        /// </summary>
        public enum Side
        {
            TopRight,
            Top,
            TopLeft,
            BottomLeft,
            Bottom,
            BottomRight
        }
        /// <summary>
        /// Minus 60 degrees, so corner k sits at angle -60k; corner 1 gets a negative sine, which
        /// CalculateFrom puts on Z, making "top" the -Z direction.
        /// </summary>
        public const float AngleStep = -MathF.PI * 2.0f / 6.0f;

        public readonly float OuterDiameter;

        /// <summary>
        /// World Y distance per level; CalculateHexCenter multiplies it by the level number.
        /// </summary>
        public readonly float UnitHeightPerLevel;

        /// <summary>
        /// Inner corners sit at half the outer scale: with an outer diameter of 2, InnerDiameter is
        /// 1 and InnerRadius is 0.5.
        /// </summary>
        public readonly float InnerDiameter;
        public readonly float OuterRadius;
        public readonly float InnerRadius;

        public readonly float OuterSideLength;
        public readonly float OuterWidth;

        public readonly float TotalHorizontalCenterSpacing;

        public readonly float OuterHeight;
        public readonly float CenterToCenterRadius;

        public readonly float TotalVerticalCenterSpacing;

        public readonly float MidPointRadius;

        /// <summary>
        /// Holds the same array CalculateFrom fills, so SetPoint changes what every point property
        /// returns.
        /// </summary>
        public Vector3[] Vertices { get; }

        private HexGeometry(float outerDiameter, float unitHeightPerLevel, Vector3[] vertices)
        {
            OuterDiameter = outerDiameter;
            UnitHeightPerLevel = unitHeightPerLevel;

            InnerDiameter = OuterDiameter / 2;
            OuterRadius = OuterDiameter / 2;
            InnerRadius = InnerDiameter / 2;

            // In a regular hexagon the side length equals the corner radius.
            OuterSideLength = OuterRadius;
            OuterWidth = OuterDiameter;

            // Columns interlock, so neighbouring column centers are one and a half corner radii
            // apart, not a full width.
            TotalHorizontalCenterSpacing = 1.5f * OuterRadius;

            // Flat-to-flat height, √3 times the corner radius; for a radius of 1 it is about
            // 1.732, which is also the center spacing within one column.
            OuterHeight = MathF.Sqrt(3) * OuterRadius;
            CenterToCenterRadius = OuterHeight;

            TotalVerticalCenterSpacing = OuterHeight;

            // Distance from the center to an edge midpoint; about 0.866 for a radius of 1,
            // matching the points the mid loop in CalculateFrom averages.
            MidPointRadius = OuterHeight / 2;

            Vertices = vertices;
        }

        public const int InnerToOuterPointIndexOffset = 7;
        /// <summary>
        /// Outer corner k sits at slot 2k+7 and the mid point after it at 2k+8, one slot later.
        /// </summary>
        public const int OuterToMidPointIndexOffset = 1;
        public const int InnerToMidPointIndexOffset = 8;

        /// <summary>
        /// One X,Z grid step per Side in Side order, Y always 0; these fit odd columns in
        /// CalculateHexCenter, which sit half a row further along +Z, so their top-right neighbour
        /// is in the same row.
        /// </summary>
        public static ReadOnlySpan<Vector3> NeighborOffsetsOdd => NeighborOffsetsOddArray;
        private static readonly Vector3[] NeighborOffsetsOddArray =
        [
            new(x: 1, y: 0, z: 0),
            new(x: 0, y: 0, z:-1),
            new(x:-1, y: 0, z: 0),
            new(x:-1, y: 0, z: 1),
            new(x: 0, y: 0, z: 1),
            new(x: 1, y: 0, z: 1)
        ];

        /// <summary>
        /// The even-column counterpart: those columns sit half a row toward -Z, so their top-right
        /// neighbour is one row up.
        /// </summary>
        public static ReadOnlySpan<Vector3> NeighborOffsetsEven => NeighborOffsetsEvenArray;
        private static readonly Vector3[] NeighborOffsetsEvenArray =
        [
            new(x: 1, y: 0, z:-1),
            new(x: 0, y: 0, z:-1),
            new(x:-1, y: 0, z:-1),
            new(x:-1, y: 0, z: 0),
            new(x: 0, y: 0, z: 1),
            new(x: 1, y: 0, z: 0)
        ];

        /// <summary>
        /// Filled once when the type is initialized so CalculateFrom can index slots directly;
        /// corners 0–5 map to slots 1–6.
        /// </summary>
        private static readonly int[] InnerIndexLookup0to5Array = [
            TranslateToInnerIndex(0),
            TranslateToInnerIndex(1),
            TranslateToInnerIndex(2),
            TranslateToInnerIndex(3),
            TranslateToInnerIndex(4),
            TranslateToInnerIndex(5) ];
        public static ReadOnlySpan<int> InnerIndexLookup0to5 => InnerIndexLookup0to5Array;

        /// <summary>
        /// Corners 0–5 map to slots 7, 9, 11, 13, 15 and 17.
        /// </summary>
        public static readonly int[] OuterIndexLookup0to5Array = [
          TranslateToOuterIndex(0),
          TranslateToOuterIndex(1),
          TranslateToOuterIndex(2),
          TranslateToOuterIndex(3),
          TranslateToOuterIndex(4),
          TranslateToOuterIndex(5)];
        public static ReadOnlySpan<int> OuterIndexLookup0to5 => OuterIndexLookup0to5Array;

        /// <summary>
        /// Entry k holds the outer slot of corner k−1, wrapping so corner 0 gets corner 5's slot
        /// 17; the Next table wraps the other way, corner 5 to slot 7.
        /// </summary>
        public static readonly int[] PreviousOuterIndexLookup0to5Array = [
          TranslateToOuterIndex(5),
          TranslateToOuterIndex(0),
          TranslateToOuterIndex(1),
          TranslateToOuterIndex(2),
          TranslateToOuterIndex(3),
          TranslateToOuterIndex(4)];
        public static ReadOnlySpan<int> PreviousOuterIndexLookup0to5 => PreviousOuterIndexLookup0to5Array;

        public static readonly int[] NextOuterIndexLookup0to5Array = [
          TranslateToOuterIndex(1),
          TranslateToOuterIndex(2),
          TranslateToOuterIndex(3),
          TranslateToOuterIndex(4),
          TranslateToOuterIndex(5),
          TranslateToOuterIndex(0)];
        public static ReadOnlySpan<int> NextOuterIndexLookup0to5 => NextOuterIndexLookup0to5Array;

        /// <summary>
        /// Corners 0–5 map to mid slots 8, 10, 12, 14, 16 and 18.
        /// </summary>
        public static readonly int[] MidIndexLookup0to5Array = [
            TranslateToMidIndex(0),
            TranslateToMidIndex(1),
            TranslateToMidIndex(2),
            TranslateToMidIndex(3),
            TranslateToMidIndex(4),
            TranslateToMidIndex(5)];
        public static ReadOnlySpan<int> MidIndexLookup0to5 => MidIndexLookup0to5Array;

        /// <summary>
        /// Unit vectors for corners 0–5 in Side order; their Y component becomes world Z.
        /// </summary>
        public static readonly Vector2[] CornerUnitsArray = [
            new(MathF.Cos(AngleStep * 0), MathF.Sin(AngleStep * 0)),
            new(MathF.Cos(AngleStep * 1), MathF.Sin(AngleStep * 1)),
            new(MathF.Cos(AngleStep * 2), MathF.Sin(AngleStep * 2)),
            new(MathF.Cos(AngleStep * 3), MathF.Sin(AngleStep * 3)),
            new(MathF.Cos(AngleStep * 4), MathF.Sin(AngleStep * 4)),
            new(MathF.Cos(AngleStep * 5), MathF.Sin(AngleStep * 5)) ];
        public static ReadOnlySpan<Vector2> CornerUnits => CornerUnitsArray;

        public static HexGeometry CalculateFrom(float outerDiameter, float unitHeightPerLevel, Vector3 center)
        {
            // Sized to the 19 Point members, since every point is stored at its enum value.
            var vertices = new Vector3[19];

            // The instance is created first so its radii can be read below; it keeps a reference
            // to this array, so the writes that follow land in its Vertices.
            var hexGeometry = new HexGeometry(outerDiameter, unitHeightPerLevel, vertices);

            vertices[(int)Point.Center] = center;

            for (int index = 0; index < 6; index++)
            {
                var cornerUnit = CornerUnits[index];
                float unitX = cornerUnit.X;
                float unitZ = cornerUnit.Y;

                // All corners share the center's Y, so the hexagon lies flat at that height.
                vertices[InnerIndexLookup0to5[index]] = new Vector3(
                    center.X + (hexGeometry.InnerRadius * unitX),
                    y: center.Y,
                    center.Z + (hexGeometry.InnerRadius * unitZ));

                vertices[OuterIndexLookup0to5[index]] = new Vector3(
                    center.X + (hexGeometry.OuterRadius * unitX),
                    y: center.Y,
                    center.Z + (hexGeometry.OuterRadius * unitZ));
            }

            // Must run after the loop above, since each mid point averages two outer corners
            // already written. Example: mid 0 averages OuterRight (slot 7) and OuterTopRight (slot
            // 9) into MidTopRight (slot 8); mid 5 averages slots 17 and 7 into slot 18.
            for(int index = 0; index < 6; index++)
            {
                var outerIndex = OuterIndexLookup0to5[index];
                var outerNextIndex = NextOuterIndexLookup0to5[index];
                var midIndex = MidIndexLookup0to5[index];
                vertices[midIndex] = (vertices[outerIndex] + vertices[outerNextIndex]) / 2.0f;
            }

            return hexGeometry;
        }

        public static int TranslateToInnerIndex(Point point) => TranslateToInnerIndex(ToCorner(point));
        public static int TranslateToInnerIndex(Side side) => TranslateToInnerIndex((int)side);
        /// <summary>
        /// The corner number goes through GetSafeIndexFrom0to5 before the one-slot offset past
        /// Center is added.
        /// </summary>
        public static int TranslateToInnerIndex(int i) => i.GetSafeIndexFrom0to5() + 1;

        public static int TranslateToOuterIndex(Point point) => TranslateToOuterIndex(ToCorner(point));
        public static int TranslateToOuterIndex(Side side) => TranslateToOuterIndex((int)side);
        /// <summary>
        /// Doubling leaves a gap after each outer corner for its mid point: corner 2 gives 2*2+7 =
        /// 11, OuterTopLeft.
        /// </summary>
        public static int TranslateToOuterIndex(int i) => i.GetSafeIndexFrom0to5() * 2 + (int)Point.OuterRight;

        public static int TranslateToMidIndex(Point point) => TranslateToMidIndex(ToCorner(point));
        public static int TranslateToMidIndex(Side side) => TranslateToMidIndex((int)side);
        /// <summary>
        /// Corner 2 gives 2*2+8 = 12, MidTopLeft, the midpoint of the edge from corner 2 to corner
        /// 3.
        /// </summary>
        public static int TranslateToMidIndex(int i) => i.GetSafeIndexFrom0to5() * 2 + (int)Point.MidTopRight;

        /// <summary>
        /// Gets the corner 0-5 of a point: inner points count from InnerRight, outer and mid points from OuterRight.
        /// </summary>
        private static int ToCorner(Point point) => point < Point.OuterRight
            ? (int)point - (int)Point.InnerRight
            : ((int)point - (int)Point.OuterRight) / 2;

        public Vector3 Center => GetPoint(Point.Center);
        public Vector3 InnerRight => GetPoint(Point.InnerRight);
        public Vector3 InnerTopRight => GetPoint(Point.InnerTopRight);
        public Vector3 InnerTopLeft => GetPoint(Point.InnerTopLeft);
        public Vector3 InnerLeft => GetPoint(Point.InnerLeft);
        public Vector3 InnerBottomLeft => GetPoint(Point.InnerBottomLeft);
        public Vector3 InnerBottomRight => GetPoint(Point.InnerBottomRight);
        public Vector3 OuterRight => GetPoint(Point.OuterRight);
        public Vector3 MidTopRight => GetPoint(Point.MidTopRight);
        public Vector3 OuterTopRight => GetPoint(Point.OuterTopRight);
        public Vector3 MidTop => GetPoint(Point.MidTop);
        public Vector3 OuterTopLeft => GetPoint(Point.OuterTopLeft);
        public Vector3 MidTopLeft => GetPoint(Point.MidTopLeft);
        public Vector3 OuterLeft => GetPoint(Point.OuterLeft);
        public Vector3 MidBottomLeft => GetPoint(Point.MidBottomLeft);
        public Vector3 OuterBottomLeft => GetPoint(Point.OuterBottomLeft);
        public Vector3 MidBottom => GetPoint(Point.MidBottom);
        public Vector3 OuterBottomRight => GetPoint(Point.OuterBottomRight);
        public Vector3 MidBottomRight => GetPoint(Point.MidBottomRight);

        /// <summary>
        /// Plain wrap-around tables for corner numbers: previous of 0 is 5, next of 5 is 0.
        /// </summary>
        public static readonly int[] PreviousSafeIndexFrom0to5LookupArray = [5, 0, 1, 2, 3, 4];
        public static ReadOnlySpan<int> PreviousSafeIndexFrom0to5Lookup => PreviousSafeIndexFrom0to5LookupArray;

        public static readonly int[] NextSafeIndexFrom0to5LookupArray = [1, 2, 3, 4, 5, 0];
        public static ReadOnlySpan<int> NextSafeIndexFrom0to5Lookup => NextSafeIndexFrom0to5LookupArray;

        public static Side[] GetEdgeSides(int hexQ, int hexR, System.Drawing.Size gridSize)
            => GetEdgeSides(hexQ, hexR, gridSize.Width, gridSize.Height);
        /// <summary>
        /// Returns the sides of a border hex that face out of the grid. Only border hexes are
        /// handled: first or last column, or first or last row; other positions throw.
        /// </summary>
        public static Side[] GetEdgeSides(int hexQ, int hexR, int gridWidth, int gridHeight)
        {
            // With an odd width both the first and last columns are even-numbered, so both share
            // the half-row shift the branches below rely on.
            if(gridWidth.IsEven() || gridHeight.IsEven())
                throw new NotSupportedException("For now, maps with an even number of Columns or Rows are not supported.");

            int maxQ = gridWidth - 1;
            int maxR = gridHeight - 1;

            // Column 0 always exposes its two left sides; the top row adds the upper sides and the
            // bottom row adds Bottom.
            if (hexQ == 0)
            {
                if (hexR == 0) return [Side.TopRight, Side.Top, Side.TopLeft, Side.BottomLeft];
                if (hexR == maxR) return [Side.TopLeft, Side.BottomLeft, Side.Bottom];

                return [Side.TopLeft, Side.BottomLeft];
            }

            // The last column always exposes its two right sides; the top row adds Top and
            // TopLeft, and the bottom row adds Bottom.
            if (hexQ == maxQ)
            {
                if (hexR == 0) return [Side.BottomRight, Side.TopRight, Side.Top, Side.TopLeft];
                if (hexR == maxR) return [Side.Bottom, Side.BottomRight, Side.TopRight];

                return [Side.BottomRight, Side.TopRight];
            }

            // Inner even columns sit half a row toward -Z: on the top row the three upper sides
            // face out, on the bottom row only Bottom does.
            if(hexQ.IsEven())
            {
                if (hexR == 0) return [Side.TopRight, Side.Top, Side.TopLeft];
                if (hexR == maxR) return [Side.Bottom];
                throw new IndexOutOfRangeException($"R={hexR} should not be here.");
            }
            
            // Odd columns sit half a row toward +Z, so the top row exposes only Top and the bottom
            // row all three lower sides.
            if (hexR == 0) return [Side.Top];
            if (hexR == maxR) return [Side.BottomLeft, Side.Bottom, Side.BottomRight];
            throw new IndexOutOfRangeException($"R={hexR} should not be here.");
        }

        /// <summary>
        /// The first column is a full 2 radii wide and each further column adds 1.5: three columns
        /// give (4.5 + 0.5) * R = 5R.
        /// </summary>
        public float CalculateTotalWidth(int columns) => (1.5f * columns + 0.5f) * OuterRadius;
        /// <summary>
        /// The extra half height covers the half-row shift of odd columns: three rows give 3.5 *
        /// OuterHeight.
        /// </summary>
        public float CalculateTotalHeight(int rows) => (rows + 0.5f) * OuterHeight;

        public System.Drawing.SizeF CalculateTotalSize(System.Drawing.Size gridSize)
            => CalculateTotalSize(gridSize.Width, gridSize.Height);
        public System.Drawing.SizeF CalculateTotalSize(int columns, int rows)
            => new(CalculateTotalWidth(columns), CalculateTotalHeight(rows));

        public Vector3 CalculateWorldOrigin(System.Drawing.Size gridSize)
            => CalculateWorldOrigin(gridSize.Width, gridSize.Height);
        public Vector3 CalculateWorldOrigin(int columns, int rows)
            => CalculateWorldOrigin(CalculateTotalSize(columns, rows));
        public static Vector3 CalculateWorldOrigin(System.Drawing.SizeF totalSize)
            => CalculateWorldOrigin(totalSize.Width, totalSize.Height);
        /// <summary>
        /// Half the total size in the negative direction, so a grid of that size is centered on the
        /// world origin; Y stays 0.
        /// </summary>
        public static Vector3 CalculateWorldOrigin(float totalWidth, float totalHeight)
            => new(-totalWidth / 2.0f, 0, -totalHeight / 2.0f);

        public System.Drawing.RectangleF CalculateWorldBorders(System.Drawing.Size gridSize)
            => CalculateWorldBorders(gridSize.Width, gridSize.Height);
        public System.Drawing.RectangleF CalculateWorldBorders(int columns, int rows)
        {
            var totalSize = CalculateTotalSize(columns, rows);
            var worldOrigin = CalculateWorldOrigin(totalSize);
            // The rectangle's Y is the origin's world Z, so the rectangle describes the grid in
            // the X–Z plane.
            return new(worldOrigin.X, worldOrigin.Z, totalSize.Width, totalSize.Height);
        }

        /// <summary>
        /// Places column hexQ, row hexR at the given level, relative to the grid's minimum corner.
        /// Example with R = 1: hexQ = 1 gives X = origin.X + 1 + 1.5 = origin.X + 2.5.
        /// </summary>
        public Vector3 CalculateHexCenter(Vector3 worldOrigin, int hexQ, int hexR, int level)
        {
            float centerX = worldOrigin.X + OuterRadius + (hexQ * TotalHorizontalCenterSpacing);

            float centerY = level * UnitHeightPerLevel;

            // Even columns start half a height in, odd columns a full height in; for R = 1, row 0
            // lands about 0.866 or 1.732 past origin.Z.
            float centerZ = worldOrigin.Z + (hexQ.IsEven() 
                ? OuterHeight / 2.0f + (hexR * TotalVerticalCenterSpacing) 
                : OuterHeight + (hexR * TotalVerticalCenterSpacing));

            return new(centerX, centerY, centerZ);
        }

        /// <summary>
        /// Reads straight from the array by enum value; Vertices[0] is Center.
        /// </summary>
        public Vector3 GetPoint(Point point) => Vertices[(int)point];
        /// <summary>
        /// Writes into the array the instance was built with, so later GetPoint calls and point
        /// properties return the new value.
        /// </summary>
        public void SetPoint(Point point, Vector3 value) => Vertices[(int)point] = value;
    }
}
