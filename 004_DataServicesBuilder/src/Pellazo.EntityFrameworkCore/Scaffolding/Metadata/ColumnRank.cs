namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// The rank of a column within its table, in the order in which columns are passed to a factory.
/// Columns up to <see cref="ExternalPartOfIndexWithHighCardinality"/> identify a row and are indexed.
/// </summary>
public enum ColumnRank
{
    /// <summary>
    /// A column of the primary key whose value the database does not generate.
    /// </summary>
    PrimaryKeyPartOfIndexWithHighCardinality,

    /// <summary>
    /// A column of a foreign key that is not part of the primary key.
    /// </summary>
    ExternalPartOfIndexWithHighCardinality,

    /// <summary>
    /// Any other column.
    /// </summary>
    Other,
}
