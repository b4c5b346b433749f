/*
 * Tests for the Radzen data grid wrapper and for RadzenFilterMapper. The first test renders
 * RzDataGrid and checks its paging markup and empty text. The others build LoadDataArgs by hand
 * and check the page, page size, sort string and typed filters that Create produces for
 * OrderFilter.
 */
using Pellazo.Blazor.Components.Radzen.DataGrids;
using Pellazo.Blazor.Utils.Radzen;
using Pellazo.Common.Maths;
using Pellazo.Common.Querying;
using Radzen;

namespace Pellazo.Blazor.Tests;

public class DataGridTests : BlazorTestContext
{
    public sealed record Row(int Id);

    /// <summary>
    /// Has one property for each filter type the mapper handles (string, int, byte, date and time,
    /// GUID), so a single Create call goes through every branch of CreateFilterValue.
    /// </summary>
    public sealed class OrderFilter : QueryFilterBase
    {
        public StringFilter? Name { get; set; }

        public NumericFilter<int>? Quantity { get; set; }

        public NumericFilter<byte>? Priority { get; set; }

        public DateTimeFilter? CreatedOn { get; set; }

        public GuidFilter? Id { get; set; }

        public override bool IsEmpty => Name is null && Quantity is null && Priority is null && CreatedOn is null && Id is null;
    }

    [Fact]
    public void DataGrid_ShowsItsLocalizedPagingTextsAndKeepsTheCallersText()
    {
        var cut = Render<RzDataGrid<Row>>(p => p
            .Add(g => g.Data, Enumerable.Range(1, 30).Select(i => new Row(i)))
            .Add(g => g.AllowPaging, true)
            .Add(g => g.PageSize, 10)
            .Add(g => g.PageSizeOptions, [10, 20]));

        Assert.Contains("Items per page", cut.Markup);
        Assert.NotNull(cut.Find("[aria-label='Next page']"));

        // Passing EmptyText must replace the grid's default empty message, which the next two
        // asserts check both ways.
        var empty = Render<RzDataGrid<Row>>(p => p.Add(g => g.Data, []).Add(g => g.EmptyText, "Nothing yet"));

        Assert.Contains("Nothing yet", empty.Markup);
        Assert.DoesNotContain("No records to display", empty.Markup);
    }

    [Fact]
    public void FilterMapper_TurnsLoadDataArgsIntoPageSortAndFilters()
    {
        var createdOn = new DateTime(2024, 5, 1);
        var id = Guid.NewGuid();
        var args = new LoadDataArgs
        {
            Skip = 40,
            Top = 20,
            Sorts = [new SortDescriptor { Property = "Name", SortOrder = SortOrder.Descending }, new SortDescriptor { Property = "Quantity" }],
            Filters =
            [
                new FilterDescriptor { Property = "name", FilterValue = "ab", FilterOperator = FilterOperator.StartsWith },
                new FilterDescriptor { Property = "Quantity", FilterValue = 5, FilterOperator = FilterOperator.GreaterThanOrEquals },
                new FilterDescriptor { Property = "Priority", FilterOperator = FilterOperator.IsNull },
                new FilterDescriptor { Property = "CreatedOn", FilterValue = createdOn, FilterOperator = FilterOperator.LessThanOrEquals },
                new FilterDescriptor { Property = "Id", FilterValue = id.ToString(), FilterOperator = FilterOperator.Equals },
                new FilterDescriptor { Property = "Unknown", FilterValue = 1 },
            ],
        };

        // The filter property "name" still binds to Name because the lookup ignores case.
        // "Unknown" matches no property on OrderFilter, so it is skipped without error.
        var filter = RadzenFilterMapper.Create<OrderFilter>(args);

        // Skip 40 / PageSize 20 + 1 gives Page 3. The descending "Name" becomes "-name", and
        // "Quantity" keeps the default order as "quantity".
        Assert.Equal((3, 20, "-name,quantity"), (filter.Page, filter.PageSize, filter.SortBy));
        Assert.Equal(("ab", StringMatching.Start, true), (filter.Name!.Value, filter.Name.Matching, filter.Name.CaseSensitive));
        // GreaterThanOrEquals fills only the lower bound, so the 5 lands in Min and Max stays
        // open.
        Assert.Equal((5, (int?)null, NullFiltering.Off), (filter.Quantity!.Min, filter.Quantity.Max, filter.Quantity.NullFiltering));
        // IsNull is handled before any value is parsed, so Priority needs no FilterValue and gets
        // NullFiltering.On.
        Assert.Equal(((byte?)null, NullFiltering.On), (filter.Priority!.Value, filter.Priority.NullFiltering));
        Assert.Equal((createdOn, ComparisonOperator.LessThanOrEqual), (filter.CreatedOn!.Value, filter.CreatedOn.Operator));
        // The GUID arrives as a string and is turned back into a Guid by the mapper's TryParse
        // branch.
        Assert.Equal(id, filter.Id!.Value);
    }

    [Theory]
    [InlineData(FilterOperator.Equals, StringMatching.ExactMatch)]
    [InlineData(FilterOperator.EndsWith, StringMatching.End)]
    [InlineData(FilterOperator.Contains, StringMatching.Contains)]
    [InlineData(FilterOperator.DoesNotContain, StringMatching.NotContains)]
    [InlineData(FilterOperator.NotEquals, StringMatching.NotExactMatch)]
    public void FilterMapper_MapsTheStringOperators(FilterOperator op, StringMatching expected)
    {
        var args = new LoadDataArgs { Filters = [new FilterDescriptor { Property = "Name", FilterValue = "x", FilterOperator = op }] };

        // With no Top and a default page size of 0, PageSize is 0, and Create sets Page to 1
        // instead of dividing Skip by zero.
        var filter = RadzenFilterMapper.Create<OrderFilter>(args, defaultPageSize: 0);

        Assert.Equal((1, 0, expected), (filter.Page, filter.PageSize, filter.Name!.Matching));
    }
}
