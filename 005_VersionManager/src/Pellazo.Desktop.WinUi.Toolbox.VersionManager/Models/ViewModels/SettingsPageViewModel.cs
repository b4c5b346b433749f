/*
 * Edits the current project's settings in place. InitializeAsync fills the option lists and then
 * copies the project's values into observable properties. Each change hook writes its value
 * straight back onto the Project object. SelectedPackageSource and PackageSourceGuid mirror each
 * other through paired hooks, and each hook assigns only when the value differs, so they do not
 * loop. A project-changed message with a non-null project runs the load again.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

public partial class SettingsPageViewModel : ObservableRecipient,
  IRecipient<CurrentProfileChangedMessage<Project>>,
  IAsyncInitializable
{
  private readonly PackageSourceStore _packageSourceStore;
  private readonly ICurrentProfileAccessor<Project> _currentProfileAccessor;
  private readonly IDialogService _dialogService;

  public SettingsPageViewModel(
    PackageSourceStore PackageSourceStore,
    ICurrentProfileAccessor<Project> CurrentProfileAccessor,
    IMessenger Messenger,
    IDialogService DialogService)
    : base(Messenger)
  {
    _packageSourceStore   = PackageSourceStore;
    _currentProfileAccessor = CurrentProfileAccessor;
    _dialogService        = DialogService;
    PackageSources        = [];
    // Backing fields are assigned directly rather than through the generated properties, so the
    // change hooks, which dereference Project, do not run during construction.
    _directory            = string.Empty;
    _packageSourceGuid    = Guid.Empty;
    VersionSteppings      = [];
    // Placeholder only; InitializeAsync replaces it with the project's own value.
    _versioning           = VersionStepping.YearMonthDayHour;
    VersionVariants       = [];
    // Fully qualified because inside this class the simple name VersionVariants binds to the
    // collection property, not the enum.
    _appliedTo            = global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants.All;
  }

  public Project? Project => this._currentProfileAccessor.CurrentProfile;

  public ObservableCollection<NamedIdentifier> PackageSources { get; }

  [ObservableProperty]
  public partial NamedIdentifier? SelectedPackageSource { get; set; }

  [ObservableProperty]
  private string _directory;

  [ObservableProperty]
  private Guid _packageSourceGuid;

  public ObservableCollection<VersionStepping> VersionSteppings { get; }

  [ObservableProperty]
  private VersionStepping _versioning;

  public ObservableCollection<VersionVariantsFlagItemViewModel> VersionVariants { get; }

  [ObservableProperty]
  private global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants _appliedTo;

  public async Task InitializeAsync(CancellationToken cancellationToken = default)
  {
    // InitializeAsync throws when no project is selected, so callers must ensure one exists first.
    if (this.Project is null)
    {
      throw Exceptions.NoProfileSelected;
    }

    this.PackageSources.Clear();
    var packageSources = await this._packageSourceStore.GetProfileListAsync(cancellationToken);
    foreach (var packageSource in packageSources)
    {
      this.PackageSources.Add(packageSource);
    }

    this.VersionSteppings.Clear();
    foreach (var versionStepping in Enum.GetValues<VersionStepping>())
    {
      this.VersionSteppings.Add(versionStepping);
    }

    this.VersionVariants.Clear();
    foreach (var versionVariant in Enum.GetValues<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants>())
    {
      // None and All are skipped, so they get no toggle item.
      switch (versionVariant)
      {
        case global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants.None:
        case global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants.All:
          continue;
      }

      // Each item reads and writes AppliedTo through these lambdas, so toggling one runs
      // OnAppliedToChanged, which refreshes every item.
      this.VersionVariants.Add(new VersionVariantsFlagItemViewModel(
        versionVariant,
        getValue: () => this.AppliedTo,
        setValue: v => this.AppliedTo = v));
    }

    // PackageSourceGuid is never copied directly. It follows from the selection through
    // OnSelectedPackageSourceChanged. If no listed source matches, the selection becomes null, and
    // a non-empty PackageSourceGuid is reset to Empty, which also writes Empty onto the project.
    // SingleOrDefault throws if two sources share a guid.
    this.SelectedPackageSource = packageSources.SingleOrDefault(ps => ps.Guid == this.Project.PackageSourceGuid);
    this.Directory             = this.Project.Directory;
    this.Versioning            = this.Project.Versioning;
    this.AppliedTo             = this.Project.AppliedTo;
  }

  /// <summary>
  /// Being async void, any exception from InitializeAsync surfaces on the synchronization context
  /// rather than to the sender. A null project is ignored, so the page keeps the previous values.
  /// </summary>
  public async void Receive(CurrentProfileChangedMessage<Project> message)
  {
    if (message.Value is null)
    {
      return;
    }

    await InitializeAsync();
  }

  [RelayCommand]
  private async Task BrowseAsync()
  {
    var selectedFolder = await this._dialogService.ShowFolderPickerAsync();

    // A null result leaves Directory unchanged.
    if (selectedFolder is not null)
    {
      this.Directory = selectedFolder;
    }
  }

  partial void OnSelectedPackageSourceChanged(NamedIdentifier? value)
  {
    if (value is null)
    {
      if (this.PackageSourceGuid != Guid.Empty)
      {
        this.PackageSourceGuid = Guid.Empty;
      }

      return;
    }

    // The inequality check stops the round trip: setting the guid triggers
    // OnPackageSourceGuidChanged, which then finds the selection already matching.
    if (this.PackageSourceGuid != value.Guid)
    {
      this.PackageSourceGuid = value.Guid;
    }
  }

  /// <summary>
  /// Assumes a current project. The generated setter runs this hook only when the value actually
  /// changes.
  /// </summary>
  partial void OnDirectoryChanged(string value)
    => this.Project!.Directory = value;

  partial void OnPackageSourceGuidChanged(Guid value)
  {
    if (this.SelectedPackageSource?.Guid != value)
    {
      // Resolves a guid set directly back to its list entry. A guid not in PackageSources yields a
      // null selection, which resets the guid to Empty.
      this.SelectedPackageSource = this.PackageSources.SingleOrDefault(ps => ps.Guid == value);
    }

    this.Project!.PackageSourceGuid = value;
  }

  partial void OnVersioningChanged(VersionStepping value)
    => this.Project!.Versioning = value;

  partial void OnAppliedToChanged(global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants value)
  {
    // Items are refreshed after every change so that each one re-reads AppliedTo, including
    // changes made through another item.
    foreach (var variant in this.VersionVariants)
    {
      variant.Refresh();
    }

    this.Project!.AppliedTo = value;
  }
}
