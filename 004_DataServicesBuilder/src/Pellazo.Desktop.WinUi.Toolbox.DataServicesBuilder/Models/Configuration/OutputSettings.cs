namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

/// <summary>
/// Where a project's code is written and the namespace it starts with.
/// </summary>
public sealed class OutputSettings
{
    /// <summary>
    /// Gets or sets the directory the generated files are written to.
    /// </summary>
    public string OutputDirectory { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the namespace that starts every generated namespace.
    /// </summary>
    public string RootNamespace { get; set; } = string.Empty;
}
