using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// The relationships of a database model, found by the tables at either end.
/// </summary>
public sealed class RelationshipIndex
{
    #region Constructors

    private RelationshipIndex(Dictionary<string, List<Relationship>> referencesByDependent, Dictionary<string, List<Relationship>> collectionsByPrincipal)
    {
        ReferencesByDependent = referencesByDependent;
        CollectionsByPrincipal = collectionsByPrincipal;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the relationships by the identifier of the table that holds the foreign key.
    /// </summary>
    public IReadOnlyDictionary<string, List<Relationship>> ReferencesByDependent { get; }

    /// <summary>
    /// Gets the relationships by the identifier of the referenced table.
    /// </summary>
    public IReadOnlyDictionary<string, List<Relationship>> CollectionsByPrincipal { get; }

    #endregion

    #region Methods

    /// <summary>
    /// Builds the relationships of the generated tables of a model and names their navigations.
    /// A reference navigation is named after its foreign key column without <c>Id</c>, else after the principal domain model;
    /// a collection navigation after the dependent <c>DbSet</c>. A name already used in its type gets a number.
    /// </summary>
    /// <param name="model">The database model.</param>
    /// <param name="pluralized"><see langword="true"/> when the table names are already plural.</param>
    /// <param name="schemaOption">Which schemas are generated and how their tables are named.</param>
    /// <param name="domainModelPrefix">The prefix of domain model type names.</param>
    /// <param name="domainModelSuffix">The suffix of domain model type names.</param>
    /// <param name="entityPrefix">The prefix of entity type names.</param>
    /// <param name="entitySuffix">The suffix of entity type names.</param>
    /// <returns>The relationship index.</returns>
    public static RelationshipIndex Build(DatabaseModel model, bool pluralized, SchemaOption schemaOption,
        string? domainModelPrefix, string? domainModelSuffix, string? entityPrefix, string? entitySuffix)
    {
        var referencesByDependent = new Dictionary<string, List<Relationship>>();
        var collectionsByPrincipal = new Dictionary<string, List<Relationship>>();
        var tables = model.Tables
            .Where(table => schemaOption != SchemaOption.DefaultForProvider || table.Schema is null or "dbo")
            .ToList();
        var memberNames = tables.ToDictionary(
            table => table,
            table => new HashSet<string>(table.Columns.Select(column => column.Name)) { table.GetEntityTypeName(entityPrefix, entitySuffix, schemaOption) });

        foreach (var dependent in tables)
        {
            foreach (var foreignKey in dependent.ForeignKeys.Where(foreignKey => memberNames.ContainsKey(foreignKey.PrincipalTable)))
            {
                var principal = foreignKey.PrincipalTable;
                var columnName = foreignKey.Columns.Count == 1 ? foreignKey.Columns[0].Name : string.Empty;
                var referenceName = columnName.Length > 2 && columnName.EndsWith("Id", StringComparison.OrdinalIgnoreCase)
                    ? columnName[..^2]
                    : principal.GetObjectName(domainModelPrefix, domainModelSuffix, schemaOption);
                var relationship = new Relationship(
                    principal.GetEntityTypeName(entityPrefix, entitySuffix, schemaOption),
                    dependent.GetEntityTypeName(entityPrefix, entitySuffix, schemaOption),
                    GetUniqueName(referenceName, memberNames[dependent]),
                    GetUniqueName(dependent.GetDbSetName(pluralized, schemaOption), memberNames[principal]),
                    foreignKey.Columns.Select(column => column.Name).ToList());

                Add(referencesByDependent, dependent.GetIdentifier(), relationship);
                Add(collectionsByPrincipal, principal.GetIdentifier(), relationship);
            }
        }

        return new RelationshipIndex(referencesByDependent, collectionsByPrincipal);
    }

    private static void Add(Dictionary<string, List<Relationship>> relationships, string key, Relationship relationship)
    {
        if (!relationships.TryGetValue(key, out var list))
        {
            relationships[key] = list = [];
        }

        list.Add(relationship);
    }

    private static string GetUniqueName(string name, HashSet<string> usedNames)
    {
        var candidate = name;
        for (var number = 2; !usedNames.Add(candidate); number++)
        {
            candidate = name + number;
        }

        return candidate;
    }

    #endregion
}
