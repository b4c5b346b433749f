using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Pellazo.Common.Models;
using Pellazo.Desktop.WinUi.Services.Contracts;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that generates the data services code of the current project and shows the progress and the files written.
/// </summary>
public sealed partial class GenerationPageViewModel : ObservableRecipient
{
    private readonly ProjectStore _projectStore;
    private readonly IDialogService _dialogService;

    /// <summary>
    /// Initializes a new instance of the <see cref="GenerationPageViewModel" /> class.
    /// </summary>
    /// <param name="projectStore">The <see cref="ProjectStore" /> that holds and saves the current project.</param>
    /// <param name="messenger">The <see cref="IMessenger" /> for message push/pull loosely coupled communication.</param>
    /// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
    public GenerationPageViewModel(ProjectStore projectStore, IMessenger messenger, IDialogService dialogService)
        : base(messenger)
    {
        _projectStore = projectStore;
        _dialogService = dialogService;
    }

    /// <summary>
    /// Gets the number of steps of the running generation.
    /// </summary>
    [ObservableProperty]
    public partial double ProgressMaximum { get; set; }

    /// <summary>
    /// Gets the number of steps done.
    /// </summary>
    [ObservableProperty]
    public partial double ProgressValue { get; set; }

    /// <summary>
    /// Gets the object type being generated, or the outcome of the last generation.
    /// </summary>
    [ObservableProperty]
    public partial string? ProgressMessage { get; set; }

    /// <summary>
    /// Gets the files written by the last generation, relative to the output directory.
    /// </summary>
    public ObservableCollection<string> WrittenFiles { get; } = [];

    /// <summary>
    /// Saves the current project, checks its settings and generates its code into the output directory.
    /// </summary>
    /// <param name="cancellationToken">A token that cancels the generation (<c>GenerateCancelCommand</c>).</param>
    [RelayCommand(IncludeCancelCommand = true)]
    private async Task GenerateAsync(CancellationToken cancellationToken)
    {
        var project = _projectStore.CurrentProfile;
        if (project is null)
            return;

        // Clear the last run's files and message first, so a run that fails, is cancelled or stops
        // at a check never shows the earlier run's results.
        WrittenFiles.Clear();
        ProgressValue = 0;
        ProgressMessage = null;
        try
        {
            // The project is saved before its settings are checked, so the user's edits are kept
            // even when a check below stops the generation.
            await _projectStore.SaveProfileAsync(project, cancellationToken);

            // Only the first failing check is reported. The database name is required only when it
            // goes into the namespaces.
            var error = string.IsNullOrWhiteSpace(project.DatabaseSettings.ConnectionString) ? "The connection string is empty."
                : string.IsNullOrWhiteSpace(project.OutputSettings.OutputDirectory) ? "The output directory is empty."
                : project.Options.IncludeDatabaseNameInNamespace && string.IsNullOrWhiteSpace(project.DatabaseSettings.DatabaseName)
                    ? "The database name is required to include it in the namespaces."
                    : null;
            if (error != null)
            {
                await _dialogService.ShowErrorDialogAsync("Generation", error);
                return;
            }

            var outputDirectory = Path.GetFullPath(project.OutputSettings.OutputDirectory);
            // Record the last write time of every file under the output directory, keyed by full
            // path. After the run, a file counts as written when it is new or its time has
            // changed. If the directory does not exist yet, the map is empty and every file found
            // afterwards counts.
            var before = Directory.Exists(outputDirectory)
                ? Directory.EnumerateFiles(outputDirectory, "*", SearchOption.AllDirectories).ToDictionary(f => f, File.GetLastWriteTimeUtc)
                : [];
            // Progress<T> captures the synchronization context where it is created, here the UI
            // thread. That lets the handler set bound properties while the builder runs on the
            // thread pool.
            var progress = new Progress<ProgressInfo>(p =>
            {
                ProgressMaximum = p.Maximum;
                ProgressValue = p.Value;
                ProgressMessage = p.Message;
            });

            await Task.Run(() => new Builder.DataServicesBuilder(project).RunAsync(cancellationToken, progress), cancellationToken);

            foreach (var file in Directory.EnumerateFiles(outputDirectory, "*", SearchOption.AllDirectories))
                if (!before.TryGetValue(file, out var lastWrite) || lastWrite != File.GetLastWriteTimeUtc(file))
                    WrittenFiles.Add(Path.GetRelativePath(outputDirectory, file));
            // Fill the bar even when the builder's last report stopped below the maximum.
            ProgressValue = ProgressMaximum;
            ProgressMessage = $"{WrittenFiles.Count} files written.";
        }
        catch (OperationCanceledException)
        {
            // The written files are not listed after a cancellation, because the enumeration above
            // never runs.
            ProgressMessage = "Generation cancelled.";
        }
        catch (Exception ex)
        {
            ProgressMessage = "Generation failed.";
            await _dialogService.ShowExceptionDialogAsync(ex);
        }
    }
}
