/*
 * Buckets items into a uniform grid on the X and Z axes, ignoring Y, so nearby items can be found
 * without scanning all of them. Two dictionaries are kept in step: one maps each occupied cell to
 * its items, the other maps each item to its current cell, which lets Remove and Update reach the
 * old bucket directly. Insert and Update each hand off to the other, and empty buckets are
 * dropped. Queries yield every item in the overlapped cells, not only those inside the shape, so
 * callers still need an exact distance test.
 */
using System.Numerics;

namespace Pellazo.Common.Maths;

public sealed class SpatialHash2D<T>
    : IReadOnlySpatialHash2D<T>
{
    /// <summary>
    /// Reciprocals of the cell sizes, so finding a cell multiplies instead of dividing.
    /// </summary>
    private readonly float _invCellSizeX;
    private readonly float _invCellSizeZ;

    private readonly Dictionary<Cell, List<T>> _buckets = new();
    /// <summary>
    /// Items are dictionary keys, so an item sits in one cell at a time and needs stable equality
    /// and hash code.
    /// </summary>
    private readonly Dictionary<T, Cell> _itemCells = new();

    public int Count => _itemCells.Count;

    public SpatialHash2D(float cellSizeX, float cellSizeZ)
    {
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(cellSizeX, 0f, nameof(cellSizeX));
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(cellSizeZ, 0f, nameof(cellSizeZ));
        _invCellSizeX = 1.0f / cellSizeX;
        _invCellSizeZ = 1.0f / cellSizeZ;
    }

    public void Insert(T item, Vector3 pos)
    {
        // Inserting a known item again moves it instead of adding a duplicate.
        if (_itemCells.ContainsKey(item))
        {
            this.Update(item, pos);
            return;
        }

        var cell = this.WorldToCell(pos);

        if (!_buckets.TryGetValue(cell, out var list))
        {
            list = new List<T>();
            _buckets[cell] = list;
        }

        list.Add(item);
        _itemCells[item] = cell;
    }

    public bool Remove(T item)
    {
        if (!_itemCells.TryGetValue(item, out var cell))
        {
            return false;
        }

        _itemCells.Remove(item);

        if (_buckets.TryGetValue(cell, out var list))
        {
            list.Remove(item);
            if (list.Count == 0)
            {
                _buckets.Remove(cell);
            }
            return true;
        }

        return false;
    }

    public void Update(T item, Vector3 pos)
    {
        if (!_itemCells.TryGetValue(item, out var oldCell))
        {
            Insert(item, pos);
            return;
        }

        var newCell = this.WorldToCell(pos);
        // A move that stays inside one cell leaves both dictionaries untouched.
        if (newCell.Equals(oldCell))
        {
            return;
        }

        if (_buckets.TryGetValue(oldCell, out var oldList))
        {
            oldList.Remove(item);
            if (oldList.Count == 0)
            {
                _buckets.Remove(oldCell);
            }
        }

        if (!_buckets.TryGetValue(newCell, out var newList))
        {
            newList = new List<T>();
            _buckets[newCell] = newList;
        }

        newList.Add(item);
        _itemCells[item] = newCell;
    }

    /// <summary>
    /// Radius query on XZ plane, centered around <paramref name="center"/>
    /// </summary>
    public IEnumerable<T> QueryRadius(Vector3 center, float radius)
    {
        // A negative radius counts as zero, so only the center's cell is scanned.
        var r = MathF.Max(radius, 0f);
        // Scans the cells under the square around the circle; with cell size 10, center X 15 and
        // radius 6, cells 0 through 2 are visited.
        var minX = (int)MathF.Floor((center.X - r) * _invCellSizeX);
        var maxX = (int)MathF.Floor((center.X + r) * _invCellSizeX);
        var minZ = (int)MathF.Floor((center.Z - r) * _invCellSizeZ);
        var maxZ = (int)MathF.Floor((center.Z + r) * _invCellSizeZ);

        for (var z = minZ; z <= maxZ; z++)
        {
            for (var x = minX; x <= maxX; x++)
            {
                var cell = new Cell(x, z);
                if (_buckets.TryGetValue(cell, out var list))
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        yield return list[i];
                    }
                }
            }
        }
    }

    /// <summary>
    /// AABB query on XZ plane [minX..maxX], [minZ..maxZ]
    /// </summary>
    public IEnumerable<T> QueryAabbXZ(float minX, float minZ, float maxX, float maxZ)
    {
        // If a min exceeds its max, the loops run zero times and nothing is yielded.
        var cminx = (int)MathF.Floor(minX * _invCellSizeX);
        var cmaxx = (int)MathF.Floor(maxX * _invCellSizeX);
        var cminz = (int)MathF.Floor(minZ * _invCellSizeZ);
        var cmaxz = (int)MathF.Floor(maxZ * _invCellSizeZ);

        for (var z = cminz; z <= cmaxz; z++)
        {
            for (var x = cminx; x <= cmaxx; x++)
            {
                var cell = new Cell(x, z);
                if (_buckets.TryGetValue(cell, out var list))
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        yield return list[i];
                    }
                }
            }
        }
    }

    public void Clear()
    {
        _buckets.Clear();
        _itemCells.Clear();
    }

    private Cell WorldToCell(Vector3 pos)
    {
        // Floor instead of a cast sends negative coordinates to the cell below: X -0.5 with cell
        // size 1 maps to -1, not 0.
        return new Cell(
            (int)MathF.Floor(pos.X * _invCellSizeX),
            (int)MathF.Floor(pos.Z * _invCellSizeZ)
            );
    }

    /// <summary>
    /// Value-type key with its own equality and hash, so dictionary lookups avoid boxing.
    /// </summary>
    private readonly struct Cell : IEquatable<Cell>
    {
        public readonly int X;
        public readonly int Z;

        public Cell(int x, int z)
        {
            this.X = x; this.Z = z;
        }

        public bool Equals(Cell other) => this.X == other.X && this.Z == other.Z;
        public override bool Equals(object? obj) => obj is Cell other && this.Equals(other);
        public override int GetHashCode() => HashCode.Combine(this.X, this.Z);
        public override string ToString() => $"({this.X},{this.Z})";
    }
}
