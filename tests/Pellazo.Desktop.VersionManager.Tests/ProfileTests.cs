/*
 * Drives the VersionManager plug-in through its page view models, resolved from a PluginHost over
 * settings in a temporary folder. A second host on the same folder stands for a restart, so saved
 * projects and package sources are read back from disk. The tests also follow how the navigation
 * items enable Settings and Run as a project is opened and closed, and how the settings page
 * writes into the open project.
 */
using Pellazo.Desktop.WinUi.Messaging;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;
using Pellazo.Desktop.WinUi.ViewModels;

namespace Pellazo.Desktop.VersionManager.Tests;

public class ProfileTests
{
    [Fact]
    public async Task Projects_AreSavedReopenedAndDeleted_AndEnableSettingsAndRun()
    {
        using var temp = new TempFolder();
        var store = new TestSettingsStore(temp.Path);
        var host = new PluginHost(store);

        var items = host.Plugin.RootNavigationItem!.Children.Cast<PluginNavigationItem>().ToList();
        Assert.Equal(["VersionManager.Projects", "VersionManager.PackageSources", "VersionManager.Settings", "VersionManager.Run"],
            items.Select(i => i.Key));
        // Without a current project, Settings and Run start disabled while Projects and
        // PackageSources are enabled.
        Assert.Equal([true, true, false, false], items.Select(i => i.IsEnabled));

        var project = new Project
        {
            Name = "Tools", Directory = temp.Path, PackageSourceGuid = Guid.NewGuid(),
            Versioning = VersionStepping.IncreaseBuild, AppliedTo = VersionVariants.Version | VersionVariants.FileVersion,
        };
        host.Get<ProjectStore>().CurrentProfile = project;
        // Setting CurrentProfile alone enables Run, before any save.
        Assert.True(items[3].IsEnabled);
        await host.Get<ProjectsPageViewModel>().SaveCommand.ExecuteAsync(null);

        var reopened = new PluginHost(new TestSettingsStore(temp.Path));
        var vm = reopened.Get<ProjectsPageViewModel>();
        await vm.InitializeAsync();
        Assert.Equal("Tools", Assert.Single(vm.Projects).Name);
        // Saving also put the project on the recent list, which survives the restart.
        Assert.Equal(project.Guid, Assert.Single(vm.RecentProjects).Guid);

        vm.SelectedProject = vm.Projects[0];
        await vm.OpenCommand.ExecuteAsync(null);
        var loaded = reopened.Get<ProjectStore>().CurrentProfile!;
        Assert.Equal((project.Directory, project.PackageSourceGuid, project.Versioning, project.AppliedTo),
            (loaded.Directory, loaded.PackageSourceGuid, loaded.Versioning, loaded.AppliedTo));
        var reopenedItems = reopened.Plugin.RootNavigationItem!.Children;
        // Opening the project on the new host enables both Settings and Run, at indices 2 and 3.
        Assert.True(reopenedItems[2].IsEnabled && reopenedItems[3].IsEnabled);

        vm.SelectedProject = vm.Projects[0];
        // Deleting the open project clears both lists and the current profile, and disables Run.
        await vm.DeleteCommand.ExecuteAsync(null);
        Assert.Empty(vm.Projects);
        Assert.Empty(vm.RecentProjects);
        Assert.Null(reopened.Get<ProjectStore>().CurrentProfile);
        Assert.False(reopenedItems[3].IsEnabled);
    }

    [Fact]
    public async Task PackageSources_AreSavedReloadedAndDeleted()
    {
        using var temp = new TempFolder();
        var store = new TestSettingsStore(temp.Path);
        var vm = new PluginHost(store).Get<PackageSourcesPageViewModel>();

        vm.NewCommand.Execute(null);
        vm.EditedPackageSource!.Name = "Local";
        vm.EditedPackageSource.Source = "/feed";
        vm.EditedPackageSource.AllowInsecureConnections = true;
        // Key goes through the secret path of TestSettingsStore, which off Windows is held in
        // memory.
        vm.EditedPackageSource.Key = "secret";
        await vm.SaveCommand.ExecuteAsync(null);
        Assert.Equal("Local", Assert.Single(vm.PackageSources).Name);

        // The same store instance is reused, which the in-memory secrets need in order to survive
        // a new host.
        var reloaded = new PluginHost(store).Get<PackageSourcesPageViewModel>();
        await reloaded.InitializeAsync();
        reloaded.SelectedPackageSource = Assert.Single(reloaded.PackageSources);
        await reloaded.OpenCommand.ExecuteAsync(null);
        var source = reloaded.EditedPackageSource!;
        Assert.Equal(("Local", "/feed", true, "secret"), (source.Name, source.Source, source.AllowInsecureConnections, source.Key));

        await reloaded.DeleteCommand.ExecuteAsync(null);
        Assert.Null(reloaded.EditedPackageSource);
        Assert.Empty(reloaded.PackageSources);
        Assert.Empty(await new PluginHost(store).Get<PackageSourceStore>().GetProfileListAsync());
    }

    [Fact]
    public async Task Settings_WriteBackToTheOpenedProject_AndIgnoreClosing()
    {
        using var temp = new TempFolder();
        var host = new PluginHost(new TestSettingsStore(temp.Path));
        var source = new PackageSource { Name = "Local", Source = "/feed" };
        await host.Get<PackageSourceStore>().SaveProfileAsync(source);
        var projects = host.Get<ProjectStore>();
        var project = new Project { Name = "Tools" };
        projects.CurrentProfile = project;

        var vm = host.Get<SettingsPageViewModel>();
        // The view model is activated as a shown page would be, before it loads.
        vm.IsActive = true;
        await vm.InitializeAsync();
        // Five variant items are offered. The new project starts with all of them applied, so
        // clearing AssemblyIdentity leaves All without that bit.
        Assert.Equal(5, vm.VersionVariants.Count);

        vm.VersionVariants.Single(v => v.DisplayName == nameof(VersionVariants.AssemblyIdentity)).IsSelected = false;
        vm.Versioning = VersionStepping.Manual;
        vm.Directory = temp.Path;
        vm.SelectedPackageSource = Assert.Single(vm.PackageSources);

        // No save runs: the view model writes straight into the Project instance that is the
        // current profile.
        Assert.Equal(VersionVariants.All & ~VersionVariants.AssemblyIdentity, project.AppliedTo);
        Assert.Equal((VersionStepping.Manual, temp.Path, source.Guid), (project.Versioning, project.Directory, project.PackageSourceGuid));

        // Closing the project must not clear what the page shows.
        projects.CurrentProfile = null;
        Assert.Equal(temp.Path, vm.Directory);
    }
}
