using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

/// <summary>
/// The database a project reads and which of its schemas are generated.
/// </summary>
public sealed class DatabaseSettings
{
    /// <summary>
    /// Gets or sets the SQL Server connection string.
    /// </summary>
    public string ConnectionString { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the schemas whose tables are generated; all schemas when <see langword="null"/> or empty.
    /// </summary>
    public List<string>? IncludeSchemas { get; set; }

    /// <summary>
    /// Gets or sets how tables outside the default schema are generated and named.
    /// </summary>
    public SchemaOption SchemaOption { get; set; } = SchemaOption.DefaultForProvider;

    /// <summary>
    /// Gets or sets the database name, required when it is part of the namespaces.
    /// </summary>
    public string? DatabaseName { get; set; }

    /// <summary>
    /// Gets or sets the name used for the database in generated code instead of <see cref="DatabaseName"/>.
    /// </summary>
    public string? DatabaseNameAlias { get; set; }
}
