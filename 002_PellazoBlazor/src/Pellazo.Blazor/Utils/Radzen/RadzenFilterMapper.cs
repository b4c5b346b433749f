using Radzen;
using System.Reflection;
using Pellazo.Common.Conversion;
using Pellazo.Common.Maths;
using Pellazo.Common.Querying;
using Pellazo.Common.Text;
using Pellazo.EntityFrameworkCore.Querying;

namespace Pellazo.Blazor.Utils.Radzen;

/// <summary>
/// Provides utility methods for constructing query filter objects from Radzen framework events and descriptors.<br />
/// It maps Radzen's FilterDescriptor and SortDescriptor objects to your custom QueryFilterBase-derived classes, <br />
/// enabling seamless integration between Radzen grids and external filtering systems.<br />
/// It supports date and time, GUID, numeric (byte, int) and string filters. <br />
/// 
/// Note: Filters without a property name, or naming a property that the filter class lacks, are skipped.
/// </summary>
public static class RadzenFilterMapper
{
    /// <summary>
    /// Creates an instance of a state management object for Radzen DataGrid which includes paging, sorting, and filtering.
    /// </summary>
    /// <typeparam name="TFilter">A type that derives from QueryFilterBase and has a public parameterless constructor.</typeparam>
    /// <param name="args">Radzen LoadDataArgs according to the defined QueryFilterBase derived class.</param>
    /// <param name="defaultPageSize">Page size if LoadDataArg.Top is missing.</param>
    public static TFilter Create<TFilter>(LoadDataArgs args, int defaultPageSize = 20)
        where TFilter : QueryFilterBase, new()
    {
        TFilter result = new()
        {
            PageSize = args.Top.GetValueOrDefault(defaultPageSize)
        };

        result.Page = result.PageSize == 0
            ? 1
            : args.Skip.GetValueOrDefault() / result.PageSize + 1;

        result.SortBy = CreateSortBy(args.Sorts);
        ApplyFilters(result, args.Filters);

        return result;
    }

    private static void ApplyFilters<TFilter>(TFilter result, IEnumerable<FilterDescriptor>? filters)
        where TFilter : QueryFilterBase
    {
        if (filters is null) return;

        Type filterType = typeof(TFilter);

        foreach (var descriptor in filters)
        {
            if (string.IsNullOrWhiteSpace(descriptor.Property)) continue;

            var property = filterType.GetProperty(
                descriptor.Property,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

            if (property is null) continue;

            var value = CreateFilterValue(property.PropertyType, descriptor);
            if (value is not null)
                property.SetValue(result, value);
        }
    }

    private static object? CreateFilterValue(Type targetType, FilterDescriptor descriptor)
    {
        targetType = Nullable.GetUnderlyingType(targetType) ?? targetType;

        if (targetType == typeof(DateTimeFilter)) return CreateDateTimeFilter(descriptor);
        if (targetType == typeof(GuidFilter)) return CreateGuidFilter(descriptor);
        if (targetType == typeof(NumericFilter<byte>)) return CreateNumericFilter<byte>(descriptor);
        if (targetType == typeof(NumericFilter<int>)) return CreateNumericFilter<int>(descriptor);
        if (targetType == typeof(StringFilter)) return CreateStringFilter(descriptor);

        return null;
    }

    private static string? CreateSortBy(IEnumerable<SortDescriptor>? sorts)
    {
        if (sorts is null) return null;
        string[] parts = [.. sorts
            .Where(s => !string.IsNullOrWhiteSpace(s.Property))
            .Select(s =>
            {
                var property = s.Property!.ToLowerInvariant();
                return s.SortOrder != SortOrder.Descending ? property : $"-{property}";
            })];

        return parts.Length > 0 ? string.Join(',', parts) : null;
    }

    private static DateTimeFilter CreateDateTimeFilter(FilterDescriptor descriptor)
    {
        var value = SafeConvert.ToNullableDateTime(descriptor.FilterValue);

        var condition = descriptor.FilterOperator switch
        {
            FilterOperator.LessThan => ComparisonOperator.LessThan,
            FilterOperator.LessThanOrEquals => ComparisonOperator.LessThanOrEqual,
            FilterOperator.Equals => ComparisonOperator.Equal,
            FilterOperator.NotEquals => ComparisonOperator.NotEqual,
            FilterOperator.GreaterThanOrEquals => ComparisonOperator.GreaterThanOrEqual,
            FilterOperator.GreaterThan => ComparisonOperator.GreaterThan,
            _ => ComparisonOperator.Equal
        };
        return FilterFactory.CreateDateTimeFilterFrom(value, condition);
    }

    private static NumericFilter<T>? CreateNumericFilter<T>(FilterDescriptor descriptor)
        where T : struct, IComparable<T>, IParsable<T>
    {
        // Handle IsNull and IsNotNull operators first
        if (descriptor.FilterOperator == FilterOperator.IsNull)
            return FilterFactory.CreateNumericFilterFrom<T>(null, NullFiltering.On);
        
        if (descriptor.FilterOperator == FilterOperator.IsNotNull)
            return FilterFactory.CreateNumericFilterFrom<T>(null, NullFiltering.Off);

        // For other operators, parse the value
        var value = SafeConvert.ToNullableParsable<T>(descriptor.FilterValue);

        return descriptor.FilterOperator switch
        {
            FilterOperator.Equals => FilterFactory.CreateNumericFilterFrom(value, NullFiltering.Off),
            FilterOperator.LessThan or FilterOperator.LessThanOrEquals => FilterFactory
                .CreateNumericFilterFrom<T>(null, value, NullFiltering.Off),

            FilterOperator.GreaterThan or FilterOperator.GreaterThanOrEquals => FilterFactory
                .CreateNumericFilterFrom<T>(value, null, NullFiltering.Off),
            _ => null
        };
    }

    private static GuidFilter CreateGuidFilter(FilterDescriptor descriptor) =>
        FilterFactory.CreateGuidFilterFrom(
            descriptor.FilterValue switch
            {
                Guid typed => typed,
                string text when Guid.TryParse(text, out var parsed) => parsed,
                _ => null
            });

    private static StringFilter CreateStringFilter(FilterDescriptor descriptor)
    {
        var value = descriptor.FilterValue?.ToString();
        StringMatching matching = descriptor.FilterOperator switch
        {
            FilterOperator.Equals => StringMatching.ExactMatch,
            FilterOperator.StartsWith => StringMatching.Start,
            FilterOperator.EndsWith => StringMatching.End,
            FilterOperator.NotEquals => StringMatching.NotExactMatch,
            FilterOperator.DoesNotContain => StringMatching.NotContains,
            _ => StringMatching.Contains,
        };
        return FilterFactory.CreateStringFilterFrom(value, matching, caseSensitive: true);
    }
}
