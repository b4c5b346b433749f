/*
 * Reads version numbers from a project tree's .csproj, manifest and .nuspec files, computes new
 * versions, writes them back, and builds and pushes NuGet packages through the dotnet CLI.
 * EvaluateAsync selects elements named by the project's applied version flags and pairs each
 * current value with a target from the project's stepping rule. ApplyAsync and
 * BuildAndPublishAsync consume that EvaluationResult, whose paths are relative to the project
 * directory, so it must come from a worker on the same project. Builds read the files on disk, so
 * packages carry new versions only after ApplyAsync has written them.
 */
using NuGet.Frameworks;

using System.Diagnostics;
using System.Xml.Linq;

using Pellazo.Common.IO;
using Pellazo.Common.Models;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;

using EvaluatedVersions = System.Collections.Generic.IReadOnlyList<Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.EvaluatedVersion>;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;

internal sealed class VersionManagerWorker
{
    public VersionManagerWorker(Project Project, PackageSource PackageSource)
    {
        _projectModel = Project;
        _packageSource = PackageSource;
    }

    /// <summary>
    /// Supplies the root directory, the applied version flags and the stepping rule used by every
    /// method.
    /// </summary>
    private readonly Project _projectModel;
    private readonly PackageSource _packageSource;

    /// <summary>
    /// Produces one entry per matching element per file, in file order and then document order;
    /// ApplyAsync relies on that order to find each element again.
    /// </summary>
    public async Task<EvaluationResult> EvaluateAsync(Version manualVersion, IProgress<ProgressInfo>? progress = null, CancellationToken cancellationToken = default)
    {
        List<EvaluatedVersion> versions = [];

        ProgressInfo state = new()
        {
            Minimum = 0,
            Maximum = 0,
            Value = 0,
            Message = "Initializing..."
        };
        progress?.Report(state);

        // Captured once so every date-based target in one evaluation gets the same timestamp, even
        // if the hour changes during the run.
        DateTime now = DateTime.UtcNow;

        // Materialized so the count can serve as the progress maximum.
        List<string> files = EnumerateProjectFiles(_projectModel).ToList();
        List<string> tagNames = GetProjectTagNames(_projectModel);

        state.Maximum = files.Count;

        foreach (string file in files)
        {
            state.Value++;
            state.Message = file;
            progress?.Report(state);

            // A .csproj in the file's own directory gives the framework major; with none,
            // GetFrameworkVersionFromFile falls back to 1.
            string? csproj = FindCsprojFor(file, files);

            int frameworkVersion = GetFrameworkVersionFromFile(csproj);

            // Removing the root leaves a leading separator, e.g. "C:\Repo\src\A\A.csproj" becomes
            // "\src\A\A.csproj"; BuildAndPublishAsync concatenates the root back on and relies on
            // that separator.
            string trimmedFile = file.Replace(_projectModel.Directory, "", StringComparison.OrdinalIgnoreCase);

            (_, List<XElement> elements) = await ParseDocumentAndGetElementsAsync(file, tagNames, cancellationToken);

            foreach (XElement element in elements)
            {
                XAttribute? attribute = element.Attribute("version");

                // A version attribute takes precedence over element text, matching how
                // ParseDocumentAndGetElementsAsync filtered the elements.
                string? value = attribute is null ? element.Value : attribute.Value;

                // Version.TryParse rejects values such as "1" or "1.0.0-beta", so such elements
                // produce no entry.
                if (!string.IsNullOrEmpty(value) && Version.TryParse(value, out Version? current))
                {
                    Version target = CalculateTargetVersion(_projectModel, current, frameworkVersion, now, manualVersion);

                    versions.Add(new EvaluatedVersion(trimmedFile, element.Name.ToString(), current, target));
                }
            }
        }

        // The tag names travel with the result so ApplyAsync re-selects exactly the same set of
        // elements.
        return new EvaluationResult(versions, tagNames);
    }

    /// <summary>
    /// Each entry re-reads its file, so a file with several entries is loaded and saved once per
    /// entry, each time including the previous entry's change.
    /// </summary>
    public async Task ApplyAsync(EvaluationResult evaluationResult, IProgress<ProgressInfo>? progress = null, CancellationToken cancellationToken = default)
    {
        ProgressInfo state = new()
        {
            Minimum = 0,
            Maximum = evaluationResult.Versions.Count,
            Value = 0,
        };

        foreach (EvaluatedVersion version in evaluationResult.Versions)
        {
            string file = Path.Join(_projectModel.Directory, version.File);

            state.Value++;
            state.Message = $"{file}:{version.Key}";
            progress?.Report(state);

            (XDocument document, List<XElement> elements) = await ParseDocumentAndGetElementsAsync(file, evaluationResult.TagNames, cancellationToken);

            // The element this version was read from: the same place among the file's elements of its name.
            int index = evaluationResult.Versions.TakeWhile(v => !ReferenceEquals(v, version)).Count(v => v.File == version.File && v.Key == version.Key);

            // Key came from XName.ToString, which keeps any namespace as "{ns}Name", and converts
            // back to the same XName here; e.g. a second Version element in a file has index 1 and
            // takes the second match.
            XElement element = elements.Where(e => e.Name == version.Key).ElementAt(index);

            XAttribute? attribute = element.Attribute("version");

            // Without a version attribute the version is the element's text, so that text is
            // replaced.
            if (attribute is null)
            {
                element.Value = version.Target.ToString();
            }
            else
            {
                attribute.Value = version.Target.ToString();
            }

            // The read stream from ParseDocumentAndGetElementsAsync is already disposed, so this
            // exclusive open does not conflict; FileMode.Create truncates and the whole document
            // is rewritten, with XDocument's own formatting because whitespace was not preserved
            // on load.
            await using FileStream stream = new(file, FileMode.Create, FileAccess.Write, FileShare.None, 32768, true);

            await document.SaveAsync(stream, SaveOptions.None, cancellationToken);
        }
    }

    /// <summary>
    /// Each project is built and packed in Release into its own temp directory, and the newest
    /// package is pushed; a failing step records the project's result and moves on to the next
    /// project.
    /// </summary>
    public async Task<IReadOnlyList<BuildAndPublishResult>> BuildAndPublishAsync(EvaluationResult evaluationResult, IProgress<ProgressInfo>? progress = null, CancellationToken cancellationToken = default)
    {
        List<BuildAndPublishResult> result = [];

        List<string> outputDirectories = [];

        // Distinct because one project can contribute several entries, such as Version and
        // AssemblyVersion.
        string[] csprojFiles = evaluationResult
            .Versions
            .Where(v => Path.GetExtension(v.File) is ".csproj")
            .Select(v => v.File)
            .Distinct()
            .ToArray();

        ProgressInfo state = new()
        {
            Minimum = 0,
            Maximum = csprojFiles.Length,
            Value = 0
        };

        foreach (string csprojFile in csprojFiles)
        {
            state.Value++;
            state.Message = csprojFile;
            progress?.Report(state);

            // Plain concatenation works because the relative path begins with a separator.
            string fullCsprojFile = _projectModel.Directory + csprojFile;
            // Named after the project file, so two projects with the same file name share one
            // directory.
            string outputDirectory = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(csprojFile));

            Directory.CreateDirectory(outputDirectory);

            outputDirectories.Add(outputDirectory);

            using Process? buildProcess = StartDotnetBuildProcess(fullCsprojFile, outputDirectory);

            if (buildProcess is null)
            {
                result.Add(new(fullCsprojFile, false, false, "Could not start build process."));

                continue;
            }

            // ExitCode is only read after this has waited for the process to exit.
            string buildOutput = await ReadOutputToExitAsync(buildProcess, cancellationToken);

            if (buildProcess.ExitCode != 0)
            {
                result.Add(new(csprojFile, false, false, $"Build process exited with code {buildProcess.ExitCode}.{Environment.NewLine}'{buildOutput}'"));

                continue;
            }

            // If several packages exist under the directory, the one with the latest creation time
            // is pushed.
            string? packagePath = Directory.EnumerateFiles(outputDirectory, "*.nupkg", SearchOption.AllDirectories)
                .OrderByDescending(File.GetCreationTimeUtc)
                .FirstOrDefault();

            if (packagePath is null)
            {
                result.Add(new(csprojFile, true, false, $"Build did not create a package."));

                continue;
            }

            // These checks come after the build, so a project without a usable source or key still
            // reports a successful build with no publish.
            if(_packageSource is null)
            {
                result.Add(new(csprojFile, true, false, "No PackageSource specified."));
                continue;
            }

            if(string.IsNullOrWhiteSpace(_packageSource.Key))
            {
                result.Add(new(csprojFile, true, false, "No Key provided for PackageSource."));
                continue;
            }

            using Process? publishProcess = StartNugetPushProcess(packagePath, _packageSource);

            if (publishProcess is null)
            {
                result.Add(new(csprojFile, true, false, "Could not start publish process."));
                continue;
            }

            string publishOutput = await ReadOutputToExitAsync(publishProcess, cancellationToken);

            if (publishProcess.ExitCode != 0)
            {
                result.Add(new(csprojFile, true, false, $"Publish process exited with code {publishProcess.ExitCode}.{Environment.NewLine}'{publishOutput}'"));
                continue;
            }

            result.Add(new(csprojFile, true, true, null));
        }

        // The existence filter keeps a directory listed twice, from two same-named projects, from
        // being deleted twice, which would throw.
        foreach (string outputDirectory in outputDirectories.Where(Directory.Exists))
        {
            Directory.Delete(outputDirectory, true);
        }

        return result;
    }

    /// <summary>
    /// "*.*manifest" covers names such as app.manifest and Package.appxmanifest; files with a .git,
    /// .vs, bin or obj folder anywhere in their relative path are left out.
    /// </summary>
    private static IEnumerable<string> EnumerateProjectFiles(Project project) => Directory
        .EnumerateFiles(project.Directory, "*.csproj", SearchOption.AllDirectories)
        .Concat(Directory.EnumerateFiles(project.Directory, "*.*manifest", SearchOption.AllDirectories))
        .Concat(Directory.EnumerateFiles(project.Directory, "*.nuspec", SearchOption.AllDirectories))
        .Where(file => !Path.GetRelativePath(project.Directory, file)
                       .Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                       .Any(segment => segment is ".git" or ".vs" or "bin" or "obj"));

    /// <summary>
    /// Flag names become XML element names, e.g. a project applied to Version and FileVersion
    /// yields ["Version", "FileVersion"].
    /// </summary>
    private static List<string> GetProjectTagNames(Project project)
    {
        List<string> tagNames = [];
        foreach (VersionVariants value in Enum.GetValues<VersionVariants>())
        {
            switch (value)
            {
                // Skipped because HasFlag(None) is true for any value and their names are not
                // element names.
                case VersionVariants.None:
                case VersionVariants.All:
                    continue;
                default:
                    if (project.AppliedTo.HasFlag(value))
                    {
                        tagNames.Add(value.ToString());
                    }
                    break;
            }
        }

        return tagNames;
    }

    /// <summary>
    /// For a .csproj the file itself is in its own directory, so it matches unless another .csproj
    /// there comes first in the list.
    /// </summary>
    private static string? FindCsprojFor(string file, IEnumerable<string> allFiles)
    {
        string? directory = Path.GetDirectoryName(file);

        List<string> matchingProjects = [.. allFiles
        .Where(e => Path.GetExtension(e).Equals(".csproj", StringComparison.OrdinalIgnoreCase) &&
                    Path.GetDirectoryName(e)!.Equals(directory, StringComparison.OrdinalIgnoreCase))
        ];

        // With several projects in one directory, the first in enumeration order is used.
        return matchingProjects.Count switch
        {
            0 => null,
            1 => matchingProjects.First(),
            _ => matchingProjects.First(),
        };
    }

    /// <summary>
    /// Returns the major version of the first listed target framework, or 1 when there is no
    /// project or no framework property.
    /// </summary>
    private static int GetFrameworkVersionFromFile(string? csprojPath)
    {
        if (csprojPath is null)
        {
            return 1;
        }

        XDocument document = XDocument.Load(csprojPath);

        // Only a TargetFramework or TargetFrameworks directly inside a PropertyGroup counts, the
        // first in document order.
        XElement? targetFramework = document.Root!
            .Descendants()
            .FirstOrDefault(e => e.Parent?.Name.LocalName == "PropertyGroup" &&
                                 e.Name.LocalName is "TargetFramework" or "TargetFrameworks");

        if (targetFramework is null)
        {
            return 1;
        }

        // E.g. "net8.0-windows10.0.19041.0;net9.0" uses only the first entry and gives 8, and
        // "netstandard2.0" gives 2.
        NuGetFramework framework = NuGetFramework.Parse(targetFramework.Value.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)[0]);

        return framework.Version.Major;
    }

    /// <summary>
    /// EvaluateAsync and ApplyAsync both select elements through this method, which keeps their
    /// element lists and indexes aligned.
    /// </summary>
    private static async Task<(XDocument Document, List<XElement> Elements)> ParseDocumentAndGetElementsAsync(string file, IReadOnlyList<string> tagNames, CancellationToken cancellationToken = default)
    {
        using FileStream stream = file.OpenRead();

        XDocument document = await XDocument.LoadAsync(stream, LoadOptions.None, cancellationToken);

        HashSet<string> tagSet = new(tagNames, StringComparer.OrdinalIgnoreCase);

        // Names are compared by local name and ignoring case, so namespaced manifest elements
        // match too.
        List<XElement> elements = document.Descendants()
            .Where(e => tagSet.Contains(e.Name.LocalName))
            // Only the project's own versions: not those of an item (a package reference) or of a dependent assembly.
            .Where(e => !e.Ancestors().Any(a => a.Name.LocalName is "ItemGroup" or "dependentAssembly"))
            .Where(e => Version.TryParse(e.Attribute("version")?.Value ?? e.Value, out _))
            .ToList();

        return (document, elements);
    }

    private static Version CalculateTargetVersion(Project project, Version current, int frameworkVersion, DateTime dateTime, Version? manualVersion) => project.Versioning switch
    {
        VersionStepping.FrameworkYearMonthDay => new(frameworkVersion, dateTime.Year - 2000, dateTime.Month, dateTime.Day),
        VersionStepping.FrameworkYearMonthDayHour => new(frameworkVersion, dateTime.Year - 2000, dateTime.Month, int.Parse($"{dateTime.Day}{dateTime.Hour:00}")),
        VersionStepping.IncreaseBuild => new(current.Major, current.Minor, current.Build + 1, 0),
        VersionStepping.IncreaseMajor => new(current.Major + 1, 0, 0, 0),
        VersionStepping.IncreaseMinor => new(current.Major, current.Minor + 1, 0, 0),
        VersionStepping.Manual => manualVersion ?? throw new InvalidOperationException("Manual version required, but not provied."),
        VersionStepping.YearMonthDayHour => new(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour),
        _ => throw new NotImplementedException($"VersionStepping '{project.Versioning}' is not supported."),
    };

    /// <summary>
    /// Reads a process's standard output and error while it runs, so that neither pipe fills up, and waits for it to exit.
    /// </summary>
    /// <returns>The standard output followed by the standard error.</returns>
    private static async Task<string> ReadOutputToExitAsync(Process process, CancellationToken cancellationToken)
    {
        Task<string> standardOutput = process.StandardOutput.ReadToEndAsync(cancellationToken);
        Task<string> standardError = process.StandardError.ReadToEndAsync(cancellationToken);

        await process.WaitForExitAsync(cancellationToken);

        // Output and error are joined with no separator between them.
        return await standardOutput + await standardError;
    }

    /// <summary>
    /// ArgumentList passes each argument separately, so paths containing spaces arrive intact.
    /// </summary>
    private static Process? StartDotnetBuildProcess(string csprojPath, string outputDirectory)
    {
        ProcessStartInfo startInfo = new()
        {
            FileName = "dotnet",
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };

        startInfo.ArgumentList.Add("build");
        startInfo.ArgumentList.Add(csprojPath);
        startInfo.ArgumentList.Add("-c");
        startInfo.ArgumentList.Add("Release");
        // Makes the build produce a .nupkg and puts it in the directory that BuildAndPublishAsync
        // searches afterwards.
        startInfo.ArgumentList.Add("-p:GeneratePackageOnBuild=true");
        startInfo.ArgumentList.Add($"-p:PackageOutputPath={outputDirectory}");

        return Process.Start(startInfo);
    }

    /// <summary>
    /// Pushes one package file to the configured source with its API key.
    /// </summary>
    private static Process? StartNugetPushProcess(string packagePath, PackageSource packageSource)
    {
        ProcessStartInfo startInfo = new()
        {
            FileName = "dotnet",
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };

        startInfo.ArgumentList.Add("nuget");
        startInfo.ArgumentList.Add("push");
        startInfo.ArgumentList.Add(packagePath);
        startInfo.ArgumentList.Add("--source");
        // Missing values become empty arguments rather than dropped ones, so option and value stay
        // paired.
        startInfo.ArgumentList.Add(packageSource.Source ?? string.Empty);
        startInfo.ArgumentList.Add("--api-key");
        startInfo.ArgumentList.Add(packageSource.Key ?? string.Empty);

        // Added only when the source allows it, which lets the push use an insecure connection.
        if (packageSource.AllowInsecureConnections)
        {
            startInfo.ArgumentList.Add("--allow-insecure-connections");
        }

        return Process.Start(startInfo);
    }
}
