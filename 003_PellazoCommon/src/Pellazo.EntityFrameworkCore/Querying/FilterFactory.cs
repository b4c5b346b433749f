using Pellazo.Common.Maths;
using Pellazo.Common.Querying;

namespace Pellazo.EntityFrameworkCore.Querying;

/// <summary>
/// Creates the query filters of <see cref="Pellazo.Common.Querying"/>.
/// </summary>
public static class FilterFactory
{
	/// <summary>
	/// Creates a filter that compares against the value with the given operator; a null value is
	/// stored as given.
	/// </summary>
	public static DateTimeFilter CreateDateTimeFilterFrom(DateTime? value, ComparisonOperator op) =>
		new() { Value = value, Operator = op };

	/// <summary>
	/// Creates a filter on one identifier; a null value is stored as given.
	/// </summary>
	public static GuidFilter CreateGuidFilterFrom(Guid? value) =>
		new() { Value = value };

	/// <summary>
	/// Creates a filter on one value; with a null value, the filter only selects rows by <paramref name="nulls"/>.
	/// </summary>
	public static NumericFilter<T> CreateNumericFilterFrom<T>(T? value, NullFiltering nulls)
		where T : struct, IComparable<T> =>
		new() { Value = value, NullFiltering = nulls };

	/// <summary>
	/// Creates a filter on a range; a null bound leaves that end open.
	/// </summary>
	public static NumericFilter<T> CreateNumericFilterFrom<T>(T? min, T? max, NullFiltering nulls)
		where T : struct, IComparable<T> =>
		new() { Min = min, Max = max, NullFiltering = nulls };

	/// <summary>
	/// Passes the matching mode and case sensitivity through unchanged.
	/// </summary>
	public static StringFilter CreateStringFilterFrom(string? value, StringMatching matching, bool caseSensitive) =>
		new() { Value = value, Matching = matching, CaseSensitive = caseSensitive };
}
