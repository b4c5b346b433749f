using CommunityToolkit.Mvvm.Input;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that edits where the current project's code is written and its root namespace.
/// </summary>
public sealed partial class OutputPageViewModel : CurrentProjectViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OutputPageViewModel" /> class with the output settings of the current project.
    /// </summary>
    /// <param name="projectAccessor">The accessor of the current project.</param>
    /// <param name="messenger">The <see cref="IMessenger" /> for message push/pull loosly-coupled communication.</param>
    /// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
    /// <exception cref="InvalidOperationException">Thrown when there is no current project.</exception>
    public OutputPageViewModel(
        ICurrentProfileAccessor<Project> projectAccessor,
        IMessenger messenger,
        IDialogService dialogService)
        : base(projectAccessor, messenger, dialogService)
    {
        // The constructor throws when there is no current project. The change handlers below use
        // `!` and rely on one still being set.
        var outputSettings = _projectAccessor.CurrentProfile?.OutputSettings ?? throw new InvalidOperationException("Current project is null.");

        // The backing fields start as null, so a non-null value here runs the change handler,
        // which writes the same value back.
        OutputDirectory = outputSettings.OutputDirectory;
        RootNamespace = outputSettings.RootNamespace;
    }

    /// <summary>
    /// Gets or sets the directory the generated files are written to.
    /// </summary>
    [ObservableProperty]
    public partial string OutputDirectory { get; set; }

    /// <summary>
    /// Gets or sets the namespace that starts every generated namespace.
    /// </summary>
    [ObservableProperty]
    public partial string RootNamespace { get; set; }

    /// <summary>
    /// Lets the user pick the output directory.
    /// </summary>
    [RelayCommand]
    private async Task BrowseAsync()
    {
        var folder = await _dialogService.ShowFolderPickerAsync();
        // Null means the picker was dismissed, and the current directory is kept.
        if (folder is not null)
        {
            // The property setter also stores the folder in the project through
            // OnOutputDirectoryChanged.
            OutputDirectory = folder;
        }
    }

    /// <summary>
    /// The value is written straight into the current project, which GenerationPageViewModel saves
    /// before generating.
    /// </summary>
    partial void OnOutputDirectoryChanged(string value)
        => _projectAccessor.CurrentProfile!.OutputSettings.OutputDirectory = value;

    partial void OnRootNamespaceChanged(string value)
        => _projectAccessor.CurrentProfile!.OutputSettings.RootNamespace = value;
}
