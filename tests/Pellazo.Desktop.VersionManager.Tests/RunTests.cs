/*
 * Runs the VersionManager worker on small SDK-style library projects written to temporary folders.
 * Evaluation finds the version elements of project files and the identity version of manifests,
 * and apply rewrites them to one target version. Build-and-publish runs the real dotnet CLI and
 * pushes the package to a folder feed. The tests check which elements change, which stay
 * (dependency versions, files under bin and obj) and how a failed build is reported.
 */
using System.Xml.Linq;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

namespace Pellazo.Desktop.VersionManager.Tests;

public class RunTests
{
    /// <summary>
    /// A static constructor runs once before the class's first test, so the child dotnet processes
    /// inherit these variables.
    /// </summary>
    static RunTests()
    {
        // The worker starts `dotnet`; keep its build nodes from outliving the test run.
        Environment.SetEnvironmentVariable("MSBUILDDISABLENODEREUSE", "1");
        Environment.SetEnvironmentVariable("DOTNET_CLI_USE_MSBUILD_SERVER", "0");
        // The last two keep the CLI from sending telemetry or printing its first-run banner.
        Environment.SetEnvironmentVariable("DOTNET_CLI_TELEMETRY_OPTOUT", "1");
        Environment.SetEnvironmentVariable("DOTNET_NOLOGO", "1");
    }

    private static string CreateLibrary(TempFolder temp, string name, string code = "namespace Lib; public static class C { public static int One => 1; }")
    {
        temp.Write($"{name}/C.cs", code);
        return temp.Write($"{name}/{name}.csproj", """
            <Project Sdk="Microsoft.NET.Sdk">
              <PropertyGroup>
                <Version>1.2.3.0</Version>
                <AssemblyVersion>1.2.3.0</AssemblyVersion>
                <FileVersion>1.2.3.0</FileVersion>
              </PropertyGroup>
              <PropertyGroup Condition="'$(Configuration)' == 'Release'">
                <FileVersion>1.2.3.0</FileVersion>
              </PropertyGroup>
              <PropertyGroup>
                <TargetFrameworks>net10.0</TargetFrameworks>
              </PropertyGroup>
            </Project>
            """);
    }

    private static Version Expected(VersionStepping stepping, DateTime t) => stepping switch
    {
        VersionStepping.FrameworkYearMonthDay => new(10, t.Year - 2000, t.Month, t.Day),
        VersionStepping.FrameworkYearMonthDayHour => new(10, t.Year - 2000, t.Month, int.Parse($"{t.Day}{t.Hour:00}")),
        VersionStepping.IncreaseBuild => new(1, 2, 4, 0),
        VersionStepping.IncreaseMajor => new(2, 0, 0, 0),
        VersionStepping.IncreaseMinor => new(1, 3, 0, 0),
        VersionStepping.Manual => new(3, 4, 5, 6),
        _ => new(t.Year, t.Month, t.Day, t.Hour),
    };

    [Theory]
    [InlineData(VersionStepping.FrameworkYearMonthDay)]
    [InlineData(VersionStepping.FrameworkYearMonthDayHour)]
    [InlineData(VersionStepping.IncreaseBuild)]
    [InlineData(VersionStepping.IncreaseMajor)]
    [InlineData(VersionStepping.IncreaseMinor)]
    [InlineData(VersionStepping.Manual)]
    [InlineData(VersionStepping.YearMonthDayHour)]
    public async Task EvaluateAndApply_BumpEveryVersionElementOutsideBinAndObj(VersionStepping stepping)
    {
        using var temp = new TempFolder();
        // A PackageReference with its own Version child checks that dependency versions are not
        // bumped.
        var csproj = temp.Write("Lib/Lib.csproj", File.ReadAllText(CreateLibrary(temp, "Lib"))
            .Replace("</Project>", """<ItemGroup><PackageReference Include="Dep"><Version>6.0.0.0</Version></PackageReference></ItemGroup></Project>"""));
        var manifest = temp.Write("Lib/app.manifest", """
            <assembly xmlns="urn:schemas-microsoft-com:asm.v1" manifestVersion="1.0">
              <assemblyIdentity version="1.2.3.0" name="Lib" />
              <dependency><dependentAssembly>
                <assemblyIdentity type="win32" name="Microsoft.Windows.Common-Controls" version="6.0.0.0"
                                  processorArchitecture="*" publicKeyToken="6595b64144ccf1df" language="*" />
              </dependentAssembly></dependency>
            </assembly>
            """);
        // Copies under bin and obj carry the old version and must stay untouched.
        var copy = temp.Write("Lib/bin/Copy.csproj", File.ReadAllText(csproj));
        var nuspec = temp.Write("Lib/obj/Lib.nuspec", "<package><metadata><version>1.2.3.0</version></metadata></package>");

        var host = new PluginHost(new TestSettingsStore(temp.Path));
        host.Get<ProjectStore>().CurrentProfile = new Project { Name = "Lib", Directory = temp.Path, Versioning = stepping };
        var vm = host.Get<RunPageViewModel>();
        await vm.InitializeAsync();
        // Only the Manual stepping uses this value.
        vm.ManualVersion = "3.4.5.6";

        // Time-based targets are computed during evaluation, which may cross an hour or day
        // boundary, so the target may match the expectation at either timestamp.
        var before = DateTime.UtcNow;
        await vm.EvaluateCommand.ExecuteAsync(null);
        var after = DateTime.UtcNow;

        var versions = vm.Evaluation!.Versions;
        // Four entries for the project file, none for the PackageReference, and one for the
        // manifest.
        Assert.Equal(["Lib.csproj", "Lib.csproj", "Lib.csproj", "Lib.csproj", "app.manifest"], versions.Select(v => v.File));
        Assert.All(versions, v => Assert.Equal(new Version(1, 2, 3, 0), v.Current));
        var target = versions[0].Target;
        Assert.Contains(target, new[] { Expected(stepping, before), Expected(stepping, after) });
        Assert.All(versions, v => Assert.Equal(target, v.Target));

        await vm.ApplyCommand.ExecuteAsync(null);

        var written = XDocument.Load(csproj).Descendants().Where(e => e.Name.LocalName.EndsWith("Version")).Select(e => e.Value)
            .Concat(XDocument.Load(manifest).Descendants().Where(e => e.Name.LocalName == "assemblyIdentity").Select(e => e.Attribute("version")!.Value));
        // Document order: Version, AssemblyVersion, the two FileVersion elements, the untouched
        // dependency Version, then the manifest's own identity and its untouched dependency.
        Assert.Equal([.. Enumerable.Repeat(target.ToString(), 4), "6.0.0.0", target.ToString(), "6.0.0.0"], written);
        Assert.Contains("1.2.3.0", File.ReadAllText(copy));
        Assert.Contains("1.2.3.0", File.ReadAllText(nuspec));
    }

    [Fact]
    public async Task BuildAndPublish_PushesThePackageOfTheBumpedVersionToAFolderFeed()
    {
        using var temp = new TempFolder();
        using var feed = new TempFolder();
        CreateLibrary(temp, "VmPushLib");
        var project = new Project { Name = "Push", Directory = temp.Path, Versioning = VersionStepping.IncreaseMinor, AppliedTo = VersionVariants.Version };
        // The worker is built directly from a project and a package source, without the plug-in
        // host.
        var worker = new VersionManagerWorker(project, new PackageSource { Name = "Feed", Source = feed.Path, Key = "local" });

        var evaluation = await worker.EvaluateAsync(null!);
        await worker.ApplyAsync(evaluation);
        var result = Assert.Single(await worker.BuildAndPublishAsync(evaluation));

        Assert.True(result.BuildSuccess && result.PublishSuccess, result.Message);
        Assert.Contains(Directory.EnumerateFiles(feed.Path, "*.nupkg", SearchOption.AllDirectories),
            f => Path.GetFileName(f).Equals("VmPushLib.1.3.0.nupkg", StringComparison.OrdinalIgnoreCase));
        // The worker must leave no folder named after the project in the system temporary
        // directory.
        Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), "VmPushLib")));
    }

    [Fact]
    public async Task BuildAndPublish_ReportsAFailedBuildWithItsErrors()
    {
        using var temp = new TempFolder();
        using var feed = new TempFolder();
        CreateLibrary(temp, "VmBrokenLib", "namespace Lib; public class C { int }");
        var project = new Project { Name = "Broken", Directory = temp.Path, AppliedTo = VersionVariants.Version };
        var worker = new VersionManagerWorker(project, new PackageSource { Name = "Feed", Source = feed.Path, Key = "local" });

        var result = Assert.Single(await worker.BuildAndPublishAsync(await worker.EvaluateAsync(null!)));

        Assert.False(result.BuildSuccess);
        Assert.False(result.PublishSuccess);
        // The message must carry the C# compiler's error lines, and nothing may reach the feed.
        Assert.Contains("error CS", result.Message);
        Assert.Empty(Directory.EnumerateFileSystemEntries(feed.Path));
    }
}
