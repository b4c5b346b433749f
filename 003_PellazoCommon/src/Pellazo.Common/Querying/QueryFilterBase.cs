namespace Pellazo.Common.Querying;

/// <summary>
/// Base filter for paging and safe query defaults.
/// </summary>
public abstract class QueryFilterBase
{
	public const int DefaultMaxPageSize = 500;
	public string? SortBy { get; set; }
	/// <summary>
	/// 1-based page number.
	/// </summary>
	public int Page { get; set; } = 1;

	/// <summary>
	/// Page size. Use 0 for count only.
	/// </summary>
	public int PageSize { get; set; } = 50;

	/// <summary>
	/// True if this filter has no criteria that restrict the query.
	/// Implementations should override this.
	/// </summary>
	public abstract bool IsEmpty { get; }

	/// <summary>
	/// Protects DB from huge pages.
	/// </summary>
	protected virtual int MaxPageSize => DefaultMaxPageSize;

	public int NormalizedPage => Math.Max(Page, 1);

	/// <summary>
	/// Negative sizes become 0, meaning count only.
	/// </summary>
	public int NormalizedPageSize => Math.Clamp(PageSize, 0, MaxPageSize);

	/// <summary>
	/// Page 3 with size 50 skips 100 rows. Count-only always skips 0.
	/// </summary>
	public int Skip => NormalizedPageSize == 0 ? 0 : (NormalizedPage - 1) * NormalizedPageSize;

	public bool IsCountOnly => NormalizedPageSize == 0;

	/// <summary>
	/// This still returns only the first DefaultMaxPageSize rows, less if a subclass lowers
	/// MaxPageSize.
	/// </summary>
	public static TFilter All<TFilter>() where TFilter : QueryFilterBase, new()
	{
		var filter = new TFilter()
		{
			Page = 1,
			PageSize = DefaultMaxPageSize
		};

		return filter;
	}
}
