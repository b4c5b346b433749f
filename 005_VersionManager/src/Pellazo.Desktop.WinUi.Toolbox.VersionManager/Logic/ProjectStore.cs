/*
 * Store for projects that also receives the messenger, unlike PackageSourceStore; all behaviour is
 * inherited.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;

public sealed class ProjectStore(
  IPluginIdentity pluginIdentity,
  IPluginSettingsStore settingsStore,
  IMessenger messenger
  )
  : ProfileStoreWithRecentAndCurrentBase<Project>(pluginIdentity, settingsStore, messenger)
{
}
