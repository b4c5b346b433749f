using System.Text;
using Humanizer;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using Pellazo.Common.Conversion;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// Names and columns of a <see cref="DatabaseTable"/> as generated code uses them.
/// </summary>
public static class DatabaseTableExtensions
{
    #region Constants

    private const string DefaultSchema = "dbo";

    #endregion

    #region Methods

    /// <summary>
    /// Gets a key that is unique for each schema and table of a database.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <returns>The schema and table name, joined by a dot.</returns>
    public static string GetIdentifier(this DatabaseTable table)
        => $"{table.Schema}.{table.Name}";

    /// <summary>
    /// Gets the name of the table's <c>DbSet</c>, which also names its folders, controller and client.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <param name="pluralized"><see langword="true"/> when the table names are already plural.</param>
    /// <param name="schemaOption">How tables outside the default schema are named.</param>
    /// <returns>The plural name.</returns>
    public static string GetDbSetName(this DatabaseTable table, bool pluralized, SchemaOption schemaOption)
    {
        var name = table.GetBaseName(schemaOption);

        return pluralized ? name : name.Pluralize(inputIsKnownToBeSingular: false);
    }

    /// <summary>
    /// Gets the name of the domain model type of the table.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <param name="prefix">The text put before the name.</param>
    /// <param name="suffix">The text put after the name.</param>
    /// <param name="schemaOption">How tables outside the default schema are named.</param>
    /// <returns>The singular name between prefix and suffix.</returns>
    public static string GetObjectName(this DatabaseTable table, string? prefix, string? suffix, SchemaOption schemaOption)
        => prefix + table.GetBaseName(schemaOption).Singularize(inputIsKnownToBePlural: false) + suffix;

    /// <summary>
    /// Gets the name of the data transfer object type of the table.
    /// </summary>
    /// <inheritdoc cref="GetObjectName" />
    public static string GetDtoName(this DatabaseTable table, string? prefix, string? suffix, SchemaOption schemaOption)
        => table.GetObjectName(prefix, suffix, schemaOption);

    /// <summary>
    /// Gets the name of the entity type of the table.
    /// </summary>
    /// <inheritdoc cref="GetObjectName" />
    public static string GetEntityTypeName(this DatabaseTable table, string? prefix, string? suffix, SchemaOption schemaOption)
        => table.GetObjectName(prefix, suffix, schemaOption);

    /// <summary>
    /// Gets the name of the query filter type of the table: the domain model name followed by <c>Filter</c>.
    /// </summary>
    /// <inheritdoc cref="GetObjectName" />
    public static string GetFilterName(this DatabaseTable table, string? prefix, string? suffix, SchemaOption schemaOption)
        => table.GetObjectName(prefix, suffix, schemaOption) + "Filter";

    /// <summary>
    /// Gets the primary key columns of the table in key order, each with the C# name of its type.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <param name="typeMappingSource">The provider's type mapping source.</param>
    /// <returns>Column names and C# type names; empty for a table without primary key.</returns>
    public static IReadOnlyDictionary<string, string> GetPrimaryKeyFieldsWithClrTypeName(this DatabaseTable table, IRelationalTypeMappingSource typeMappingSource)
    {
        var fields = new OrderedDictionary<string, string>();
        foreach (var column in table.PrimaryKey?.Columns ?? [])
        {
            fields[column.Name] = GetClrTypeName(typeMappingSource.FindMapping(column.StoreType!)!.ClrType);
        }

        return fields;
    }

    /// <summary>
    /// Gets the columns of the table that map to a CLR type, with their rank and C# type names.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <param name="typeMappingSource">The provider's type mapping source.</param>
    /// <returns>The column information in column order.</returns>
    public static IReadOnlyList<ColumnInformation> GetColumnsInformation(this DatabaseTable table, IRelationalTypeMappingSource typeMappingSource)
    {
        var primaryKeyColumns = table.PrimaryKey?.Columns ?? [];
        var foreignKeyColumns = table.ForeignKeys.SelectMany(foreignKey => foreignKey.Columns).ToHashSet();
        var columnsInformation = new List<ColumnInformation>();
        foreach (var column in table.Columns)
        {
            var mapping = column.StoreType is null ? null : typeMappingSource.FindMapping(column.StoreType);
            if (mapping is null)
            {
                continue;
            }

            var rank = primaryKeyColumns.Contains(column)
                ? column.ValueGenerated is null or ValueGenerated.Never ? ColumnRank.PrimaryKeyPartOfIndexWithHighCardinality : ColumnRank.Other
                : foreignKeyColumns.Contains(column) ? ColumnRank.ExternalPartOfIndexWithHighCardinality : ColumnRank.Other;
            var clrTypeName = GetClrTypeName(mapping.ClrType);
            columnsInformation.Add(new ColumnInformation(column, rank, clrTypeName, column.IsNullable ? clrTypeName + "?" : clrTypeName));
        }

        return columnsInformation;
    }

    /// <summary>
    /// Gets the table name as a C# identifier, starting with the schema name when the schema option asks for it.
    /// </summary>
    private static string GetBaseName(this DatabaseTable table, SchemaOption schemaOption)
    {
        var name = schemaOption == SchemaOption.PrefixOtherSchemaNames && table.Schema is not null and not DefaultSchema
            ? table.Schema + table.Name
            : table.Name;
        var identifier = new StringBuilder();
        foreach (var character in name.Where(c => char.IsLetterOrDigit(c) || c == '_'))
        {
            identifier.Append(character);
        }

        if (identifier.Length == 0 || char.IsDigit(identifier[0]))
        {
            identifier.Insert(0, '_');
        }

        return identifier.ToString();
    }

    /// <summary>
    /// Gets the C# name of a type: its keyword where it has one, <c>byte[]</c> for binary data.
    /// </summary>
    private static string GetClrTypeName(Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;

        return type.IsArray ? type.GetElementType()!.CSharpTypeName() + "[]" : type.CSharpTypeName();
    }

    #endregion
}
