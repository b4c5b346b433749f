using System.Collections.Generic;
using System.Linq.Expressions;

namespace Pellazo.Common.Querying;

public interface ICanSort {
    /// <summary>
    /// A map of sortable key -> sort expression
    /// </summary>
    /// <example>
    /// public static readonly IReadOnlyDictionary<string, Expression<Func<ExampleClass, object?>>> ExampleSortMap =
    ///     new Dictionary<string, Expression<Func<ExampleClass, object?>>> {
    ///         ["id"] = e => e.Id,
    ///         ["name"] = e => e.Name
    ///     };
    /// </example>
    IReadOnlyDictionary<string, LambdaExpression> SortMap { get; }

    /// <summary>
    /// Sort key used when none is supplied; it is looked up in SortMap.
    /// </summary>
    string DefaultSortKey { get; }
}
