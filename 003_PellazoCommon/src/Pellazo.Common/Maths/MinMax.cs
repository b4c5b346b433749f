/*
 * Holds a pair of numeric bounds that can be parsed by reflection from text such as "1–5", printed
 * back with the same separator, and used through extensions for random picks, clamping and
 * interpolation. The non-generic base carries only the separator, so it can be referenced without
 * a type argument.
 */
using System.Globalization;
using System.Numerics;
using System.Reflection;
using Pellazo.Common.Factories;
using Pellazo.Common.Numerics;

namespace Pellazo.Common.Maths;

public abstract class MinMax
{
    public const char Separator = '–';
}

[System.Diagnostics.DebuggerDisplay("Min={Min}, Max={Max}")]
public partial class MinMax<T>
    : MinMax
    where T : INumber<T>, IComparisonOperators<T, T, bool>
{
    public T Min { get; set; }

    public T Max { get; set; }

    /// <summary>
    /// Activator.CreateInstance in Parse depends on this parameterless constructor.
    /// </summary>
    public MinMax()
        : this(default, default)
    {
    }

    public static object Parse(FieldInfo fieldInfo, string source)
    {
        return Parse(fieldInfo.FieldType, source);
    }

    /// <summary>
    /// Accepts only closed MinMax&lt;&gt; types; for MinMax&lt;double&gt; and "1.5 – 3" the split
    /// gives "1.5 " and " 3", which are trimmed and converted to 1.5 and 3. No en dash, or more
    /// than one, throws a format error, so a plain hyphen is rejected.
    /// </summary>
    public static object Parse(Type type, string source)
    {
        if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(MinMax<>))
        {
            throw Exceptions.TypeMismatch(type, typeof(MinMax<>));
        }

        // Get the generic arg type e.g double
        Type genericArgType = type.GetGenericArguments()[0];

        // Split on en-dash
        string[] parts = source.Split(Separator);
        if (parts.Length != 2)
        {
            throw Exceptions.MinMaxFormat(source, Separator);
        }

        string minStr = parts[0].Trim();
        string maxStr = parts[1].Trim();

        // Convert parts to the generic type
        object minObj = ConvertTo(minStr, genericArgType);
        object maxObj = ConvertTo(maxStr, genericArgType);

        // Create MinMax<T> instance
        object? result = Activator.CreateInstance(type);

        // Set Min and Max properties
        type.GetProperty("Min")!.SetValue(result, minObj);
        type.GetProperty("Max")!.SetValue(result, maxObj);

        return result!;
    }

    private static object ConvertTo(string value, Type targetType)
    {
        // Enums take a number or a case-insensitive member name; other types go through
        // Convert.ChangeType with the invariant culture, so the decimal point is always '.'.
        if (targetType.IsEnum)
        {
            // Try to parse as integer first
            if (int.TryParse(value, out int asInt))
            {
                return Enum.ToObject(targetType, asInt);
            }
            // Fallback to name
            return Enum.Parse(targetType, value, ignoreCase: true);
        }
        return Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
    }

    public bool Track(T value)
    {
        // Both calls run before the results are combined, so a change to Min cannot skip the Max
        // call as a short-circuiting || would.
        bool changedMin = this.TrackMin(value);
        bool changedMax = this.TrackMax(value);
        return changedMin || changedMax;
    }

    public T GetLerpFactor(T value)
    {
        return this.GetNormalizedDistance(value);
    }

    public override string ToString()
    {
        return $"{this.Min}{Separator}{this.Max}";
    }
}

public static class MinMaxExtensions
{
    public static int Random(this MinMax<int> minMax)
    {
        return RandomUtils.Next(minMax.Min, minMax.Max + 1);
    }

    public static double Random(this MinMax<double> minMax)
    {
        return RandomUtils.NextDouble(minMax.Min, minMax.Max);
    }

    public static float Clamp(this MinMax<float> minMax, float value)
    {
        // Math.Clamp throws when Min is greater than Max.
        return Math.Clamp(value, minMax.Min, minMax.Max);
    }

    public static float Lerp(this MinMax<float> minMax, float amount)
    {
        // Amount is not clamped, so values outside 0..1 extrapolate; Min 10, Max 20 and amount
        // 0.25 give 12.5.
        return float.Lerp(minMax.Min, minMax.Max, amount);
    }
}
