using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Scaffolding;
using Microsoft.EntityFrameworkCore.SqlServer.Design.Internal;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// Reads the model of a SQL Server database through Entity Framework Core's design-time services.
/// </summary>
public static class DatabaseModelProvider
{
    #region Fields

    private static readonly Lazy<ServiceProvider> Services = new(CreateServices);

    #endregion

    #region Properties

    /// <summary>
    /// Gets SQL Server's mapping between store types and CLR types.
    /// </summary>
    public static IRelationalTypeMappingSource TypeMappingSource
        => Services.Value.GetRequiredService<IRelationalTypeMappingSource>();

    /// <summary>
    /// Gets or sets the source that <see cref="CreateDatabaseModel" /> takes the model from instead of the database,
    /// or <see langword="null" /> to read the database.
    /// </summary>
    public static Func<string, DatabaseModelAndTypeMapping>? ModelSource { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Reads the tables, columns, keys and indexes of the database that a connection string names.
    /// </summary>
    /// <param name="connectionString">The SQL Server connection string.</param>
    /// <returns>The database model with SQL Server's type mapping source.</returns>
    public static DatabaseModelAndTypeMapping CreateDatabaseModel(string connectionString)
    {
        if (ModelSource != null)
            return ModelSource(connectionString);

        var factory = Services.Value.GetRequiredService<IDatabaseModelFactory>();
        var databaseModel = factory.Create(connectionString, new DatabaseModelFactoryOptions());

        return new DatabaseModelAndTypeMapping(databaseModel, TypeMappingSource);
    }

    private static ServiceProvider CreateServices()
    {
        var services = new ServiceCollection().AddEntityFrameworkDesignTimeServices();
        new SqlServerDesignTimeServices().ConfigureDesignTimeServices(services);

        return services.BuildServiceProvider();
    }

    #endregion
}
