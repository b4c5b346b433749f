/*
 * Tests plug-in discovery: PluginCatalog.Discover loads assemblies from a folder, keeps those
 * whose file name starts with the Toolbox prefix, filters plug-ins by their supported Toolbox
 * version range, and drops later plug-ins whose id repeats. Most tests use Roslyn to compile small
 * plug-in assemblies into a per-test temporary folder. One test runs discovery on the real
 * plug-ins copied beside the test binaries and initializes them.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.UI.Xaml.Controls;
using Pellazo.Desktop.WinUi.Abstractions;
using Pellazo.Desktop.WinUi.IO;
using Pellazo.Desktop.WinUi.Services.Implementation;
using Pellazo.Desktop.WinUi.Toolbox;

namespace Pellazo.Desktop.Tests;

public sealed class PluginCatalogTests : IDisposable
{
    private const string ToolboxPrefix = "Pellazo.Desktop.WinUi.Toolbox.";

    private static readonly Version ToolboxVersion = new(2, 0);

    /// <summary>
    /// The test host's trusted platform assemblies, which include the Toolbox assemblies the
    /// generated code names, serve as compile references. Lazy builds the list once for all tests.
    /// </summary>
    private static readonly Lazy<MetadataReference[]> References = new(() =>
        [.. ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")!)
            .Split(Path.PathSeparator)
            .Select(p => MetadataReference.CreateFromFile(p))]);

    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own folder, which Dispose
    /// removes.
    /// </summary>
    private readonly string _directory = Directory.CreateTempSubdirectory("pellazo-plugins-").FullName;

    public void Dispose() => Directory.Delete(_directory, recursive: true);

    [Fact]
    public void ToolboxPlugins_AreFound_Initialized_AndOfferTheirPages()
    {
        var store = new PluginSettingsFileStore("Pellazo", "Toolbox", _directory);
        var dialogs = new DialogService();

        var plugins = PluginCatalog.Discover(AppContext.BaseDirectory, typeof(MainWindow).Assembly.GetName().Version!);

        Assert.Equal(["DataServicesBuilder", "VersionManager"], plugins.Select(p => p.Id));
        foreach (var plugin in plugins)
        {
            plugin.Initialize(store, dialogs);

            var items = Flatten(plugin.RootNavigationItem).ToList();
            Assert.NotEmpty(plugin.RootNavigationItem.Children);
            Assert.Equal(items.Count, items.Select(i => i.Key).Distinct().Count());
            Assert.All(items.Where(i => i.PageType is not null), i => Assert.True(i.PageType!.IsSubclassOf(typeof(Page))));
            Assert.Contains(items, i => i.PageType is not null && i.IsEnabled);
        }

        // Pre-order walk: the item itself, then each child's subtree.
        static IEnumerable<IPluginNavigationItem> Flatten(IPluginNavigationItem item)
            => item.Children.SelectMany(Flatten).Prepend(item);
    }

    /// <summary>
    /// With Toolbox version 2.0, both bounds are inclusive and a null maximum leaves the range
    /// open. A range of 2.0 to 2.0 is kept, while a minimum of 2.0.1 or a maximum of 1.9 drops the
    /// plug-in.
    /// </summary>
    [Theory]
    [InlineData("1.0", null, true)]
    [InlineData("2.0", "2.0", true)]
    [InlineData("2.0.1", null, false)]
    [InlineData("1.0", "1.9", false)]
    public void Discover_KeepsAPluginOnlyIfItsRangeHoldsTheToolboxVersion(string min, string? max, bool kept)
    {
        Compile(ToolboxPrefix + "1", ("Ranged", min, max));

        var plugins = PluginCatalog.Discover(_directory, ToolboxVersion);

        Assert.Equal(kept ? ["Ranged"] : [], plugins.Select(p => p.Id));
    }

    [Fact]
    public void Discover_ReadsOnlyToolboxAssemblies_AndKeepsTheFirstPluginOfAnId()
    {
        // The digit before the underscore orders the two files whatever the Guid, so the first
        // assembly is read first and its A wins over the lowercase a from the second one. D sits
        // in a file without the Toolbox prefix. B precedes A in source, yet the expected list is
        // ordered by id.
        Compile(ToolboxPrefix + "1", ("B", "1.0", null), ("A", "1.0", null));
        Compile(ToolboxPrefix + "2", ("a", "1.0", null), ("C", "1.0", "3.0"));
        Compile("Other.", ("D", "1.0", null));

        var plugins = PluginCatalog.Discover(_directory, ToolboxVersion);

        Assert.Equal(["A", "B", "C"], plugins.Select(p => p.Id));
    }

    /// <summary>
    /// Writes one class per tuple into one assembly. The id becomes part of the class name, so it
    /// must be a valid identifier fragment. The members are stubs, since these tests never
    /// initialize the compiled plug-ins.
    /// </summary>
    private void Compile(string filePrefix, params (string Id, string Min, string? Max)[] plugins)
    {
        var name = filePrefix + "_" + Guid.NewGuid().ToString("N");
        var source = string.Concat(plugins.Select(p => $$"""
            public sealed class Plugin{{p.Id}} : Pellazo.Desktop.WinUi.Abstractions.Plugins.IPlugin
            {
                public string Id => "{{p.Id}}";
                public string DisplayName => Id;
                public string Author => "";
                public string Description => "";
                public System.Version Version => new(1, 0);
                public System.Version MinToolboxVersion => System.Version.Parse("{{p.Min}}");
                public System.Version? MaxToolboxVersion => {{(p.Max is null ? "null" : $"System.Version.Parse(\"{p.Max}\")")}};
                public Pellazo.Desktop.WinUi.Abstractions.IPluginNavigationItem RootNavigationItem => null!;
                public void Initialize(Pellazo.Desktop.WinUi.Abstractions.Plugins.IPluginSettingsStore settingsStore,
                    Pellazo.Desktop.WinUi.Services.Contracts.IDialogService dialogService) { }
                public Microsoft.UI.Xaml.Controls.Page CreatePage(System.Type pageType) => null!;
            }
            """));

        var result = CSharpCompilation
            .Create(name, [CSharpSyntaxTree.ParseText(source)], References.Value,
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, nullableContextOptions: NullableContextOptions.Enable))
            .Emit(Path.Combine(_directory, name + ".dll"));

        // Compiler diagnostics become the failure message.
        Assert.True(result.Success, string.Join(Environment.NewLine, result.Diagnostics));
    }
}
