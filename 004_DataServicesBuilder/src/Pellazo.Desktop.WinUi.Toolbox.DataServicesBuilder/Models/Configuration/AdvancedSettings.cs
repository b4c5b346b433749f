namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

/// <summary>
/// The prefixes and suffixes of the type names a project generates.
/// </summary>
public sealed class AdvancedSettings
{
    /// <summary>
    /// Gets or sets the prefix of interface names; it keeps an interface's file apart from its class's.
    /// </summary>
    public string? InterfacePrefix { get; set; } = "I";

    /// <summary>
    /// Gets or sets the prefix of data transfer object type names.
    /// </summary>
    public string? DtoTypeNamePrefix { get; set; }

    /// <summary>
    /// Gets or sets the suffix of data transfer object type names.
    /// </summary>
    public string? DtoTypeNameSuffix { get; set; }

    /// <summary>
    /// Gets or sets the prefix of domain model type names.
    /// </summary>
    public string? DomainModelTypeNamePrefix { get; set; }

    /// <summary>
    /// Gets or sets the suffix of domain model type names.
    /// </summary>
    public string? DomainModelTypeNameSuffix { get; set; }

    /// <summary>
    /// Gets or sets the prefix of entity type names.
    /// </summary>
    public string? EntityTypeNamePrefix { get; set; }

    /// <summary>
    /// Gets or sets the suffix of entity type names.
    /// </summary>
    public string? EntityTypeNameSuffix { get; set; }
}
