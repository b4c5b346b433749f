namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

/// <summary>
/// Options of a project's code generation.
/// </summary>
public sealed class ProjectOptions
{
    /// <summary>
    /// Gets or sets a value indicating whether the output directory and all it holds are deleted before generation.
    /// </summary>
    public bool ClearOutputDirectory { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the table names are already plural.
    /// </summary>
    public bool TableNamesArePluralized { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the namespaces and folders include the database name.
    /// </summary>
    public bool IncludeDatabaseNameInNamespace { get; set; }
}
