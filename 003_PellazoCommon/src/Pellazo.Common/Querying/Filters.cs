using Pellazo.Common.Maths;

namespace Pellazo.Common.Querying;

/// <summary>
/// Whether rows whose column is null match a filter.
/// </summary>
public enum NullFiltering
{
	/// <summary>Rows with null match.</summary>
	On,

	/// <summary>Rows with null are excluded.</summary>
	Off,
}

/// <summary>
/// How a string filter's value is matched.
/// </summary>
public enum StringMatching
{
	ExactMatch,
	Start,
	End,
	Contains,
	NotExactMatch,
	NotContains,
}

/// <summary>
/// Filters a date and time column by comparing it with a value.
/// </summary>
public class DateTimeFilter
{
	public DateTime? Value { get; set; }

	public ComparisonOperator Operator { get; set; } = ComparisonOperator.Equal;
}

/// <summary>
/// Filters a GUID column by equality.
/// </summary>
public class GuidFilter
{
	public Guid? Value { get; set; }
}

/// <summary>
/// Filters a numeric column by a value, or by a range whose open ends are null.
/// </summary>
/// <typeparam name="T">The column's numeric type.</typeparam>
public class NumericFilter<T>
	where T : struct, IComparable<T>
{
	/// <summary>The exact value; null when the filter is a range.</summary>
	public T? Value { get; set; }

	/// <summary>The inclusive lower bound, or null.</summary>
	public T? Min { get; set; }

	/// <summary>The inclusive upper bound, or null.</summary>
	public T? Max { get; set; }

	public NullFiltering NullFiltering { get; set; } = NullFiltering.Off;
}

/// <summary>
/// Filters a string column.
/// </summary>
public class StringFilter
{
	public string? Value { get; set; }

	public StringMatching Matching { get; set; } = StringMatching.Contains;

	public bool CaseSensitive { get; set; }
}
