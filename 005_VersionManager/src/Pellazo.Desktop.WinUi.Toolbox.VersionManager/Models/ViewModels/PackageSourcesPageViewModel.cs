namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

/// <summary>
/// Lists the package sources, creates, edits, saves and deletes them.
/// </summary>
public partial class PackageSourcesPageViewModel : ObservableObject, IAsyncInitializable
{
  #region Fields

  private readonly PackageSourceStore _packageSourceStore;
  private readonly IDialogService _dialogService;

  #endregion

  #region Constructor

  /// <summary>
  /// Initializes a new instance of the <see cref="PackageSourcesPageViewModel"/> class.
  /// </summary>
  /// <param name="packageSourceStore">The store of the package sources.</param>
  /// <param name="dialogService">The dialog service.</param>
  public PackageSourcesPageViewModel(PackageSourceStore packageSourceStore, IDialogService dialogService)
  {
    _packageSourceStore = packageSourceStore;
    _dialogService      = dialogService;
  }

  #endregion

  #region Properties

  /// <summary>
  /// Gets all package sources.
  /// </summary>
  public ObservableCollection<NamedIdentifier> PackageSources { get; } = [];

  /// <summary>
  /// Gets or sets the selected package source.
  /// </summary>
  [ObservableProperty]
  [NotifyCanExecuteChangedFor(nameof(OpenCommand))]
  public partial NamedIdentifier? SelectedPackageSource { get; set; }

  /// <summary>
  /// Gets or sets the package source being edited.
  /// </summary>
  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(HasEditedPackageSource))]
  [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
  [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
  public partial PackageSource? EditedPackageSource { get; set; }

  /// <summary>
  /// Gets a value indicating whether a package source is being edited.
  /// </summary>
  public bool HasEditedPackageSource => EditedPackageSource is not null;

  /// <summary>
  /// Gets a value indicating whether a package source is selected.
  /// </summary>
  public bool HasSelectedPackageSource => SelectedPackageSource is not null;

  #endregion

  #region Methods

  /// <summary>
  /// Loads the list of package sources.
  /// </summary>
  /// <param name="cancellationToken">The cancellation token.</param>
  public async Task InitializeAsync(CancellationToken cancellationToken = default)
  {
    // Reads the list again from the store, so it also reflects what other pages changed.
    var packageSources = await _packageSourceStore.GetProfileListAsync(cancellationToken);

    // Clearing first keeps repeated loads after each store action from adding duplicate entries.
    PackageSources.Clear();
    // Sorted by name in the current culture, ignoring case, so the order does not depend on the
    // store's order.
    foreach (var packageSource in packageSources.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase))
    {
      PackageSources.Add(packageSource);
    }
  }

  /// <summary>
  /// Starts editing a new package source.
  /// </summary>
  [RelayCommand]
  private void New()
    => EditedPackageSource = new PackageSource();

  /// <summary>
  /// Starts editing the selected package source.
  /// </summary>
  [RelayCommand(CanExecute = nameof(HasSelectedPackageSource))]
  private Task OpenAsync()
    => RunAsync(async () =>
    {
      // The command can run only while a source is selected, so SelectedPackageSource is not null
      // here.
      EditedPackageSource = await _packageSourceStore.LoadProfileAsync(SelectedPackageSource!.Guid);
    });

  /// <summary>
  /// Saves the package source being edited.
  /// </summary>
  [RelayCommand(CanExecute = nameof(HasEditedPackageSource))]
  private Task SaveAsync()
    => RunAsync(() => _packageSourceStore.SaveProfileAsync(EditedPackageSource!));

  /// <summary>
  /// Deletes the package source being edited.
  /// </summary>
  [RelayCommand(CanExecute = nameof(HasEditedPackageSource))]
  private Task DeleteAsync()
    => RunAsync(async () =>
    {
      // Throwing here skips the next line, so a source that failed to delete stays in the editor.
      await _packageSourceStore.DeleteProfileAsync(EditedPackageSource!);

      // With no edited source, Save and Delete can no longer run.
      EditedPackageSource = null;
    });

  /// <summary>
  /// Runs an action on the store, shows its error if it fails and reloads the list.
  /// </summary>
  /// <param name="action">The action.</param>
  private async Task RunAsync(Func<Task> action)
  {
    // Errors are shown in a dialog instead of escaping from the command.
    try
    {
      await action();
    }
    catch (Exception ex)
    {
      await _dialogService.ShowExceptionDialogAsync(ex);
    }

    // The list is reloaded even after a failure, so it shows what the store holds now.
    await InitializeAsync();
  }

  #endregion
}
