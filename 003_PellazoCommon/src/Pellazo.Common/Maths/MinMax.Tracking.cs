using System.Numerics;

namespace Pellazo.Common.Maths;

public partial class MinMax<T>
{
    /// <summary>
    /// Creates a range from its bounds.
    /// </summary>
    public MinMax(T min, T max)
    {
        this.Min = min;
        this.Max = max;
    }

    /// <summary>
    /// Lowers <see cref="MinMax{T}.Min"/> to the value if the value is smaller.
    /// </summary>
    /// <returns>True if the minimum changed.</returns>
    public bool TrackMin(T value)
    {
        if (value >= this.Min)
        {
            return false;
        }

        this.Min = value;
        return true;
    }

    /// <summary>
    /// Raises <see cref="MinMax{T}.Max"/> to the value if the value is larger.
    /// </summary>
    /// <returns>True if the maximum changed.</returns>
    public bool TrackMax(T value)
    {
        if (value <= this.Max)
        {
            return false;
        }

        this.Max = value;
        return true;
    }

    /// <summary>
    /// Gets where the value lies in the range: 0 at <see cref="MinMax{T}.Min"/>, 1 at <see cref="MinMax{T}.Max"/>.
    /// </summary>
    public T GetNormalizedDistance(T value)
    {
        return (value - this.Min) / (this.Max - this.Min);
    }
}
