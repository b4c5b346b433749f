using Pellazo.Common.Querying;

namespace Pellazo.Blazor.Sample.Server.Models;

/// <summary>
/// The query of the data grid page, filled from the grid's LoadDataArgs by RadzenFilterMapper.
/// </summary>
public sealed class CountryFilter : QueryFilterBase
{
    #region Properties

    /// <summary>
    /// The filter on <see cref="Country.Name"/>.
    /// </summary>
    public StringFilter? Name { get; set; }

    /// <summary>
    /// The filter on <see cref="Country.Capital"/>.
    /// </summary>
    public StringFilter? Capital { get; set; }

    /// <summary>
    /// The filter on <see cref="Country.Population"/>.
    /// </summary>
    public NumericFilter<int>? Population { get; set; }

    /// <inheritdoc />
    public override bool IsEmpty => Name is null && Capital is null && Population is null;

    #endregion

    #region Methods

    /// <summary>
    /// Applies the filters, the sort order and the page to the countries.
    /// </summary>
    /// <param name="countries">All countries.</param>
    /// <param name="count">The number of countries that pass the filters.</param>
    /// <returns>The countries of the page.</returns>
    public IReadOnlyList<Country> Apply(IEnumerable<Country> countries, out int count)
    {
        var query = countries.Where(c => Matches(Name, c.Name)
                                      && Matches(Capital, c.Capital)
                                      && Matches(Population, c.Population));

        foreach (var sort in (SortBy ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries).Reverse())
        {
            Func<Country, object> key = sort.TrimStart('-') switch
            {
                "capital" => c => c.Capital,
                "population" => c => c.Population,
                _ => c => c.Name,
            };

            query = sort.StartsWith('-') ? query.OrderByDescending(key) : query.OrderBy(key);
        }

        var matches = query.ToList();
        count = matches.Count;

        return [.. matches.Skip(Skip).Take(NormalizedPageSize)];
    }

    private static bool Matches(StringFilter? filter, string value)
    {
        if (string.IsNullOrEmpty(filter?.Value))
        {
            return true;
        }

        var comparison = filter.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        return filter.Matching switch
        {
            StringMatching.ExactMatch => value.Equals(filter.Value, comparison),
            StringMatching.Start => value.StartsWith(filter.Value, comparison),
            StringMatching.End => value.EndsWith(filter.Value, comparison),
            StringMatching.NotExactMatch => !value.Equals(filter.Value, comparison),
            StringMatching.NotContains => !value.Contains(filter.Value, comparison),
            _ => value.Contains(filter.Value, comparison),
        };
    }

    private static bool Matches(NumericFilter<int>? filter, int value) =>
        filter is null
        || ((filter.Value is null || value == filter.Value)
            && (filter.Min is null || value >= filter.Min)
            && (filter.Max is null || value <= filter.Max));

    #endregion
}
