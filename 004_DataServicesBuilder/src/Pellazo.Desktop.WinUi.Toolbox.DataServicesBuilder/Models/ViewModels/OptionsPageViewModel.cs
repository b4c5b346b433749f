using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that edits the generation options of the current project.
/// </summary>
public sealed partial class OptionsPageViewModel : CurrentProjectViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="OptionsPageViewModel" /> class with the options of the current project.
    /// </summary>
    /// <param name="projectAccessor">The accessor of the current project.</param>
    /// <param name="messenger">The <see cref="IMessenger" /> for message push/pull loosly-coupled communication.</param>
    /// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
    /// <exception cref="InvalidOperationException">Thrown when there is no current project.</exception>
    public OptionsPageViewModel(
        ICurrentProfileAccessor<Project> projectAccessor,
        IMessenger messenger,
        IDialogService dialogService)
        : base(projectAccessor, messenger, dialogService)
    {
        // The constructor throws when there is no current project. The change handlers below use
        // `!` and rely on a current project still being set whenever a property changes.
        var options = _projectAccessor.CurrentProfile?.Options ?? throw new InvalidOperationException("Current project is null.");

        // These assignments run the change handlers only when a value differs from false. The
        // handlers then write back the value just read.
        ClearOutputDirectory = options.ClearOutputDirectory;
        TableNamesArePluralized = options.TableNamesArePluralized;
        IncludeDatabaseNameInNamespace = options.IncludeDatabaseNameInNamespace;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the output directory is deleted before generation.
    /// </summary>
    [ObservableProperty]
    public partial bool ClearOutputDirectory { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the table names are already plural.
    /// </summary>
    [ObservableProperty]
    public partial bool TableNamesArePluralized { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the namespaces and folders include the database name.
    /// </summary>
    [ObservableProperty]
    public partial bool IncludeDatabaseNameInNamespace { get; set; }

    /// <summary>
    /// Each change goes straight into the current project, which GenerationPageViewModel saves when
    /// a generation starts.
    /// </summary>
    partial void OnClearOutputDirectoryChanged(bool value)
        => _projectAccessor.CurrentProfile!.Options.ClearOutputDirectory = value;

    partial void OnTableNamesArePluralizedChanged(bool value)
        => _projectAccessor.CurrentProfile!.Options.TableNamesArePluralized = value;

    partial void OnIncludeDatabaseNameInNamespaceChanged(bool value)
        => _projectAccessor.CurrentProfile!.Options.IncludeDatabaseNameInNamespace = value;
}
