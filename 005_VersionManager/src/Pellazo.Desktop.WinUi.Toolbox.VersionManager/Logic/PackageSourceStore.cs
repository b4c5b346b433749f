/*
 * Profile store for package sources; all of its behaviour comes from ProfileStoreBase.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;

public sealed class PackageSourceStore(
  IPluginIdentity pluginIdentity,
  IPluginSettingsStore settingsStore
  )
  : ProfileStoreBase<PackageSource>(pluginIdentity, settingsStore)
{
}
