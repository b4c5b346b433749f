/*
 * Exercises the plug-in's project lifecycle and settings pages through its dependency-injection
 * container. PluginHost initializes a DataServicesBuilderPlugin whose settings file store is
 * rooted in a folder. A second PluginHost on the same folder acts as a restart and reads back what
 * the first one saved. Projects are compared through their System.Text.Json serialization, so
 * every serialized property of Project takes part in the round-trip checks.
 */
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Desktop.WinUi.IO;
using Pellazo.Desktop.WinUi.Services.Implementation;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.DataServicesBuilder.Tests;

/// <summary>
/// The plug-in as the Toolbox starts it, its settings kept in a temporary folder, deleted with the test.
/// </summary>
internal sealed class PluginHost : IDisposable
{
    public PluginHost(string? folder = null)
    {
        // Without a folder a new temporary directory is created, while passing an existing folder
        // reopens the settings saved there.
        Folder = folder ?? Directory.CreateTempSubdirectory("pellazo-dsb-").FullName;
        Plugin.Initialize(new PluginSettingsFileStore("Pellazo", "Toolbox", Folder), new DialogService());
    }

    public string Folder { get; }

    public DataServicesBuilderPlugin Plugin { get; } = new();

    /// <summary>
    /// Services is read with a null-forgiving operator, relying on Initialize in the constructor to
    /// have filled it.
    /// </summary>
    public T Get<T>() where T : notnull => Plugin.Services!.GetRequiredService<T>();

    /// <summary>
    /// Deletes the folder recursively. Hosts reopened on the same folder are not disposed, so the
    /// first host's using removes everything.
    /// </summary>
    public void Dispose() => Directory.Delete(Folder, true);
}

public class ProjectSettingsTests
{
    [Fact]
    public async Task Projects_AreSavedReopenedAndDeleted_AndEnableTheSettingsPages()
    {
        using var host = new PluginHost();
        var items = host.Plugin.RootNavigationItem.Children;
        // Of the six navigation items only the first is enabled before a project is current, and
        // setting CurrentProfile enables all of them.
        Assert.Equal([true, false, false, false, false, false], items.Select(i => i.IsEnabled));

        var project = new Project { Name = "Shop" };
        project.DatabaseSettings.IncludeSchemas = ["dbo", "Sales"];
        project.DatabaseSettings.SchemaOption = SchemaOption.PrefixOtherSchemaNames;
        project.OutputSettings.OutputDirectory = host.Folder;
        project.Options.TableNamesArePluralized = true;
        project.AdvancedSettings.DtoTypeNameSuffix = "Dto";
        host.Get<ProjectStore>().CurrentProfile = project;
        Assert.All(items, item => Assert.True(item.IsEnabled));
        await host.Get<ProjectsPageViewModel>().SaveCommand.ExecuteAsync(null);

        // The reopened host must list exactly the one saved project, both as a project and as a
        // recent project.
        var reopened = new PluginHost(host.Folder);
        var projects = reopened.Get<ProjectsPageViewModel>();
        await projects.InitializeAsync();
        Assert.Equal("Shop", Assert.Single(projects.Projects).Name);
        Assert.Equal(project.Guid, Assert.Single(projects.RecentProjects).Guid);

        projects.SelectedProject = projects.Projects[0];
        await projects.OpenCommand.ExecuteAsync(null);
        var loaded = reopened.Get<ProjectStore>().CurrentProfile;
        Assert.Equal(JsonSerializer.Serialize(project), JsonSerializer.Serialize(loaded));
        var reopenedItems = reopened.Plugin.RootNavigationItem.Children;
        Assert.All(reopenedItems, item => Assert.True(item.IsEnabled));

        // Deleting the open project empties both lists and clears CurrentProfile, which disables
        // the settings pages again.
        await projects.DeleteCommand.ExecuteAsync(null);
        Assert.Empty(projects.Projects);
        Assert.Empty(projects.RecentProjects);
        Assert.Null(reopened.Get<ProjectStore>().CurrentProfile);
        Assert.False(reopenedItems[1].IsEnabled);
    }

    [Fact]
    public async Task SettingsViewModels_EditTheirSectionOfTheCurrentProject_AndSaveItWhenLeft()
    {
        using var host = new PluginHost();
        var project = new Project { Name = "Shop" };
        project.DatabaseSettings.DatabaseName = "ShopDb";
        project.AdvancedSettings.EntityTypeNameSuffix = "Entity";
        host.Get<ProjectStore>().CurrentProfile = project;

        var database = host.Get<DatabasePageViewModel>();
        var output = host.Get<OutputPageViewModel>();
        var options = host.Get<OptionsPageViewModel>();
        var advanced = host.Get<AdvancedPageViewModel>();
        // Before any edit, an unset IncludeSchemas shows as "" and InterfacePrefix defaults to
        // "I".
        Assert.Equal(("ShopDb", "", "I", "Entity"), (database.DatabaseName, database.IncludeSchemas, advanced.InterfacePrefix, advanced.EntityTypeNameSuffix));

        // Text without '=' yields no options. A valid string is listed as one "key=value;" per
        // line.
        database.ConnectionString = "Server";
        Assert.Equal("", database.ConnectionStringOptions);
        database.ConnectionString = "Data Source=127.0.0.1;Initial Catalog=Shop";
        Assert.Equal($"Data Source=127.0.0.1;{Environment.NewLine}Initial Catalog=Shop;{Environment.NewLine}", database.ConnectionStringOptions);
        // Schema text is split on commas, trimmed, and blank entries dropped, so "dbo, ,Sales"
        // becomes ["dbo", "Sales"].
        database.IncludeSchemas = "dbo, ,Sales";
        database.SchemaOption = SchemaOption.PrefixOtherSchemaNames;
        database.DatabaseNameAlias = "Crm";
        output.OutputDirectory = host.Folder;
        output.RootNamespace = "Contoso";
        options.TableNamesArePluralized = true;
        options.IncludeDatabaseNameInNamespace = true;
        advanced.DtoTypeNamePrefix = "Api";

        // The edits are already on the project object before any save, since the view models write
        // through to the current profile.
        Assert.Equal(["dbo", "Sales"], project.DatabaseSettings.IncludeSchemas);
        Assert.Equal(("Data Source=127.0.0.1;Initial Catalog=Shop", SchemaOption.PrefixOtherSchemaNames, "Crm"),
            (project.DatabaseSettings.ConnectionString, project.DatabaseSettings.SchemaOption, project.DatabaseSettings.DatabaseNameAlias));
        Assert.Equal((host.Folder, "Contoso", true, true, "Api"), (project.OutputSettings.OutputDirectory, project.OutputSettings.RootNamespace,
            project.Options.TableNamesArePluralized, project.Options.IncludeDatabaseNameInNamespace, project.AdvancedSettings.DtoTypeNamePrefix));

        // Leaving the page, by setting IsActive true and then false, starts SaveCommand. Awaiting
        // its ExecutionTask makes sure the file is written before the reopen.
        advanced.IsActive = true;
        advanced.IsActive = false;
        await advanced.SaveCommand.ExecutionTask!;

        var reopened = new PluginHost(host.Folder);
        var loaded = await reopened.Get<ProjectStore>().LoadProfileAsync(project.Guid);
        Assert.Equal(JsonSerializer.Serialize(project), JsonSerializer.Serialize(loaded));
    }

    /// <summary>
    /// The name is the alias when it is non-empty, otherwise the database name, otherwise the
    /// project name: ("", null) gives "Shop". The same value must appear in the folder, the file
    /// name and the namespace.
    /// </summary>
    [Theory]
    [InlineData("Crm", "ShopDb", "Crm")]
    [InlineData(null, "ShopDb", "ShopDb")]
    [InlineData("", null, "Shop")]
    public void DatabaseName_IsResolvedOnce_ForFilesFoldersAndNamespaces(string? alias, string? databaseName, string expected)
    {
        var project = new Project { Name = "Shop" };
        project.DatabaseSettings.DatabaseNameAlias = alias;
        project.DatabaseSettings.DatabaseName = databaseName;
        project.Options.IncludeDatabaseNameInNamespace = true;
        var namespaceHelper = new NamespaceHelper(project);

        var path = new PathHelper(namespaceHelper, new FilenameHelper(project)).GetFilePath(ObjectType.DbContext, null);

        Assert.Equal(Path.Combine("Infrastructure", expected, "Persistence", expected + "DbContext.cs"), path);
        Assert.Equal($"Infrastructure.{expected}.Persistence", namespaceHelper.GetNamespaceName(ObjectType.DbContext, false));
    }

    [Fact]
    public async Task Builder_RefusesAnEmptyOutputDirectory()
    {
        // The type is qualified because DataServicesBuilder alone resolves to the enclosing
        // Pellazo.Desktop.DataServicesBuilder namespace.
        var builder = new WinUi.Toolbox.DataServicesBuilder.Builder.DataServicesBuilder(new Project { Name = "Shop" });

        // The project has no output directory set, and RunAsync must reject it with an
        // ArgumentException.
        await Assert.ThrowsAsync<ArgumentException>(() => builder.RunAsync(CancellationToken.None));
    }
}
