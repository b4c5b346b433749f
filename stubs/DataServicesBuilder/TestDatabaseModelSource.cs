// Stands in for the SQL Server database that DatabaseModelProvider reads through Entity Framework Core's
// scaffolding: while in use, the data services builder generates from a DatabaseModel built in code,
// typed by SQL Server's real type mapping source, without a server. Compiled only into the test project.

using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.DataServicesBuilder.Tests;

/// <summary>
/// Hands <see cref="DatabaseModelProvider" /> a database model built in code instead of reading a database.
/// </summary>
public sealed class TestDatabaseModelSource : IDisposable
{
    /// <summary>
    /// Makes <see cref="DatabaseModelProvider.CreateDatabaseModel" /> return <paramref name="model" /> for any
    /// connection string until this instance is disposed.
    /// </summary>
    /// <param name="model">The database model to return.</param>
    public TestDatabaseModelSource(DatabaseModel model)
    {
        DatabaseModelProvider.ModelSource = _ => new DatabaseModelAndTypeMapping(model, DatabaseModelProvider.TypeMappingSource);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        DatabaseModelProvider.ModelSource = null;
    }
}
