using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// The CLR type and store type facets of a <see cref="DatabaseColumn"/>.
/// </summary>
public static class DatabaseColumnExtensions
{
    #region Methods

    /// <summary>
    /// Gets the CLR type that SQL Server maps the column's store type to, never <see cref="Nullable{T}"/>.
    /// </summary>
    /// <param name="column">The column.</param>
    /// <returns>The CLR type, or <see cref="object"/> for a store type without mapping.</returns>
    public static Type GetClrType(this DatabaseColumn column)
    {
        var clrType = column.StoreType is null ? null : DatabaseModelProvider.TypeMappingSource.FindMapping(column.StoreType)?.ClrType;

        return clrType is null ? typeof(object) : Nullable.GetUnderlyingType(clrType) ?? clrType;
    }

    /// <summary>
    /// Gets the first facet of the store type: the length of <c>nvarchar(50)</c>, the precision of <c>decimal(18,2)</c>.
    /// </summary>
    /// <param name="column">The column.</param>
    /// <returns>The facet, or <see langword="null"/> when there is none or it is <c>max</c>.</returns>
    public static int? GetMaxLength(this DatabaseColumn column)
        => GetFacets(column) is [var first, ..] && int.TryParse(first, out var value) ? value : null;

    /// <summary>
    /// Gets the second facet of the store type: the scale of <c>decimal(18,2)</c>.
    /// </summary>
    /// <param name="column">The column.</param>
    /// <returns>The facet, or <see langword="null"/> when there is none.</returns>
    public static int? GetPrecision(this DatabaseColumn column)
        => GetFacets(column) is [_, var second, ..] && int.TryParse(second, out var value) ? value : null;

    /// <summary>
    /// Gets the store type without its facets, e.g. <c>nvarchar</c> for <c>nvarchar(50)</c>.
    /// </summary>
    /// <param name="column">The column.</param>
    /// <returns>The base store type; empty when the column has no store type.</returns>
    public static string GetBaseStoreType(this DatabaseColumn column)
        => GetBaseStoreType(column.StoreType);

    /// <summary>
    /// Tells whether the column's store type differs from the one SQL Server maps the CLR type to by default,
    /// other than in the length or precision that <c>HasMaxLength</c> and <c>HasPrecision</c> already set.
    /// </summary>
    /// <param name="column">The column.</param>
    /// <param name="type">The CLR type of the column.</param>
    /// <returns><see langword="true"/> when the configuration must name the column type.</returns>
    public static bool RequiresHasColumnType(this DatabaseColumn column, Type type)
    {
        var defaultStoreType = DatabaseModelProvider.TypeMappingSource.FindMapping(type)?.StoreType;
        if (string.Equals(defaultStoreType, column.StoreType, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        if (!string.Equals(GetBaseStoreType(defaultStoreType), column.GetBaseStoreType(), StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return type != typeof(string) && type != typeof(byte[]) && type != typeof(decimal);
    }

    private static string GetBaseStoreType(string? storeType)
    {
        storeType ??= string.Empty;
        var open = storeType.IndexOf('(');

        return (open < 0 ? storeType : storeType[..open]).Trim();
    }

    private static string[] GetFacets(DatabaseColumn column)
    {
        var storeType = column.StoreType ?? string.Empty;
        var open = storeType.IndexOf('(');
        var close = storeType.LastIndexOf(')');

        return open < 0 || close < open ? [] : storeType[(open + 1)..close].Split(',', StringSplitOptions.TrimEntries);
    }

    #endregion
}
