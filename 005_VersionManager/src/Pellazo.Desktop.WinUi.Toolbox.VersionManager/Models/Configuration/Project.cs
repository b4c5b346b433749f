/*
 * Project settings marked for profile inclusion, linking to a package source by guid and holding
 * directory, stepping mode (IncreaseMinor by default) and applied variants (All).
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;

public sealed class Project : NamedIdentifierBase
{
  [ProfileInclude]
  public Guid PackageSourceGuid { get; set; }

  [ProfileInclude]
  public string Directory { get; set; } = string.Empty;

  [ProfileInclude]
  public VersionStepping Versioning { get; set; } = VersionStepping.IncreaseMinor;

  [ProfileInclude]
  public VersionVariants AppliedTo { get; set; } = VersionVariants.All;
}
