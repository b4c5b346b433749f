/*
 * Holds one page of items with its paging data; PageCount rounds up, so 101 items at 50 per page
 * give 3, and zero page size gives 0.
 */
namespace Pellazo.Common.Querying;

public sealed class PagedResponse<T>
{
	public required IReadOnlyList<T> Items { get; init; }
	public required int Page { get; init; }
	public required int PageSize { get; init; }
	public required long TotalCount { get; init; }

	public int PageCount => PageSize <= 0 ? 0 : (int)Math.Ceiling(TotalCount / (double)PageSize);
}
