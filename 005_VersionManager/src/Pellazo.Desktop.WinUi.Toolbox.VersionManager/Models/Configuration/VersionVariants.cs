namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;

/// <summary>
/// The version elements to update; each name is the XML element name matched in project, manifest and nuspec files.
/// </summary>
[Flags]
public enum VersionVariants
{
  /// <summary>
  /// No element.
  /// </summary>
  None = 0,

  /// <summary>
  /// The <c>Version</c> element.
  /// </summary>
  Version = 1,

  /// <summary>
  /// The <c>AssemblyVersion</c> element.
  /// </summary>
  AssemblyVersion = 2,

  /// <summary>
  /// The <c>FileVersion</c> element.
  /// </summary>
  FileVersion = 4,

  /// <summary>
  /// The <c>PackageVersion</c> element.
  /// </summary>
  PackageVersion = 8,

  /// <summary>
  /// The <c>version</c> attribute of the <c>assemblyIdentity</c> element of a manifest.
  /// </summary>
  AssemblyIdentity = 16,

  /// <summary>
  /// All elements.
  /// </summary>
  All = Version | AssemblyVersion | FileVersion | PackageVersion | AssemblyIdentity,
}
