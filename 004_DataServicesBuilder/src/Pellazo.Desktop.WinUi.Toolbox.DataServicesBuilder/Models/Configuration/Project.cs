using Pellazo.Common.Models.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Projects;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

/// <summary>
/// A data services project: the database to read, where and how its code is generated.
/// </summary>
public sealed class Project : NamedIdentifierBase
{
    #region Properties

    /// <summary>
    /// Gets or sets the database to read and which of its schemas to generate.
    /// </summary>
    [ProfileInclude]
    public DatabaseSettings DatabaseSettings { get; set; } = new();

    /// <summary>
    /// Gets or sets the output directory and root namespace of the generated code.
    /// </summary>
    [ProfileInclude]
    public OutputSettings OutputSettings { get; set; } = new();

    /// <summary>
    /// Gets or sets the generation options.
    /// </summary>
    [ProfileInclude]
    public ProjectOptions Options { get; set; } = new();

    /// <summary>
    /// Gets or sets the prefixes and suffixes of the generated type names.
    /// </summary>
    [ProfileInclude]
    public AdvancedSettings AdvancedSettings { get; set; } = new();

    #endregion

    #region Methods

    /// <summary>
    /// Gets the name that the generated code gives the database in type names, file names and namespaces:
    /// the alias, else the database name, else the project name.
    /// </summary>
    /// <returns>The database name used in generated code.</returns>
    public string GetDatabaseName()
        => new[] { DatabaseSettings.DatabaseNameAlias, DatabaseSettings.DatabaseName }
            .FirstOrDefault(name => !string.IsNullOrWhiteSpace(name)) ?? Name;

    #endregion
}
