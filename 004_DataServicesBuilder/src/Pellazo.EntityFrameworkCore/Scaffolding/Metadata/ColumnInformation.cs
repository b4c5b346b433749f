using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// A database column together with its rank and the C# type that holds its values.
/// </summary>
/// <param name="Column">The database column.</param>
/// <param name="Rank">The rank of the column within its table.</param>
/// <param name="ClrTypeName">The C# name of the column's type, without nullability.</param>
/// <param name="FullClrTypeName">The C# name of the column's type, ending in <c>?</c> when the column is nullable.</param>
public sealed record ColumnInformation(DatabaseColumn Column, ColumnRank Rank, string ClrTypeName, string FullClrTypeName);
