/*
 * Package source settings, with Source, the insecure-connection flag and Key marked for profile
 * inclusion; Key is also marked as a secret.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;

public sealed class PackageSource : NamedIdentifierBase
{
  [ProfileInclude]
  public string Source { get; set; } = string.Empty;

  [ProfileInclude]
  public bool AllowInsecureConnections { get; set; }

  [ProfileInclude]
  [ProfileSecret]
  public string Key { get; set; } = string.Empty;
}
