/*
 * Builds the navigation entries for the four version-manager pages and keeps two of them in step
 * with whether a project is selected. Projects and Package Sources are enabled at construction.
 * Settings and Run keep PluginNavigationItem's default enabled state until the first
 * current-profile-changed message arrives. The handler registers itself with the messenger in its
 * constructor, so it must be built before such messages are sent if it is to track them.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;

public sealed class NavigationHandler : IRecipient<CurrentProfileChangedMessage<Project>>
{
  private readonly ICurrentProfileAccessor<Project> _currentProjectAccessor;
  private readonly IMessenger _messenger;

  public PluginNavigationItem ProjectsItem { get; }
  public PluginNavigationItem PackageSourcesItem { get; }
  public PluginNavigationItem SettingsItem { get; }
  public PluginNavigationItem RunItem { get; }

  public NavigationHandler(
    ICurrentProfileAccessor<Project> currentProjectAccessor,
    IMessenger messenger)
  {
    this._currentProjectAccessor = currentProjectAccessor;

    this._messenger = messenger;
    this._messenger.Register<CurrentProfileChangedMessage<Project>>(this);

    this.ProjectsItem = new PluginNavigationItem(
      id: "VersionManager.Projects",
      displayName: "Projects",
      pageType: typeof(ProjectsPage))
    {
      IsEnabled = true,
    };

    this.PackageSourcesItem = new PluginNavigationItem(
      id: "VersionManager.PackageSources",
      displayName: "Package Sources",
      pageType: typeof(PackageSourcesPage))
    {
      IsEnabled = true,
    };

    this.SettingsItem = new PluginNavigationItem(
      id: "VersionManager.Settings",
      displayName: "Settings",
      pageType: typeof(SettingsPage));

    this.RunItem = new PluginNavigationItem(
      id: "VersionManager.Run",
      displayName: "Run",
      pageType: typeof(RunPage));
  }

  /// <summary>
  /// Ignores the message payload and asks the accessor instead, so both items reflect whether a
  /// current project exists when the message is delivered.
  /// </summary>
  public void Receive(CurrentProfileChangedMessage<Project> message)
  {
    var hasCurrentProfile = this._currentProjectAccessor.HasCurrentProfile;
    this.SettingsItem.IsEnabled = hasCurrentProfile;
    this.RunItem.IsEnabled      = hasCurrentProfile;
  }
}
