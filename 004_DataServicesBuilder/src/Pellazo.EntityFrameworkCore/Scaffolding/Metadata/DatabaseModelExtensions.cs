using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// Links between the tables of a <see cref="DatabaseModel"/>.
/// </summary>
public static class DatabaseModelExtensions
{
    #region Methods

    /// <summary>
    /// Gets the tables of the model that reference a table, and those that the table references.
    /// </summary>
    /// <param name="model">The database model.</param>
    /// <param name="table">The table.</param>
    /// <returns>The tables with a foreign key to the table, and the tables its foreign keys point to.</returns>
    public static (IReadOnlyList<DatabaseTable> dependentTables, IReadOnlyList<DatabaseTable> principalTables) GetLinkedTables(this DatabaseModel model, DatabaseTable table)
    {
        var dependentTables = model.Tables
            .Where(t => t.ForeignKeys.Any(foreignKey => foreignKey.PrincipalTable == table))
            .ToList();
        var principalTables = table.ForeignKeys
            .Select(foreignKey => foreignKey.PrincipalTable)
            .Where(model.Tables.Contains)
            .Distinct()
            .ToList();

        return (dependentTables, principalTables);
    }

    #endregion
}
