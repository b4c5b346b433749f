namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// A foreign key between two tables, as entity types and the navigations that join them.
/// </summary>
/// <param name="PrincipalTypeName">The entity type name of the referenced table.</param>
/// <param name="DependentTypeName">The entity type name of the table that holds the foreign key.</param>
/// <param name="DependentNavigationName">The name of the reference navigation on the dependent entity type.</param>
/// <param name="PrincipalNavigationName">The name of the collection navigation on the principal entity type.</param>
/// <param name="ForeignKeyColumnNames">The names of the foreign key columns of the dependent table.</param>
public sealed record Relationship(
    string PrincipalTypeName,
    string DependentTypeName,
    string DependentNavigationName,
    string PrincipalNavigationName,
    IReadOnlyList<string> ForeignKeyColumnNames);
