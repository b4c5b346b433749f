namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// Tells which database schemas are generated and how their tables are named.
/// </summary>
public enum SchemaOption
{
    /// <summary>
    /// Only the tables of the provider's default schema (<c>dbo</c>) are generated; names are the table names.
    /// </summary>
    DefaultForProvider,

    /// <summary>
    /// The tables of every schema are generated; the names of tables outside the default schema start with the schema name.
    /// </summary>
    PrefixOtherSchemaNames,
}
