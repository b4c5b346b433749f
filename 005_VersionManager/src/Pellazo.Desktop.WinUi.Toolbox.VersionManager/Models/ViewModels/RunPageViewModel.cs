using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Controls;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

/// <summary>
/// Evaluates the versions of the opened project, applies them, builds and publishes its packages.
/// </summary>
public partial class RunPageViewModel : ObservableObject, IAsyncInitializable
{
  #region Fields

  private readonly ICurrentProfileAccessor<Project> _currentProfileAccessor;
  private readonly PackageSourceStore _packageSourceStore;
  private readonly IDialogService _dialogService;

  /// <summary>
  /// The result of the last evaluation.
  /// </summary>
  private EvaluationResult? _evaluationResult;

  #endregion

  #region Constructor

  /// <summary>
  /// Initializes a new instance of the <see cref="RunPageViewModel"/> class.
  /// </summary>
  /// <param name="currentProfileAccessor">The accessor of the opened project.</param>
  /// <param name="packageSourceStore">The store of the package sources.</param>
  /// <param name="dialogService">The dialog service.</param>
  public RunPageViewModel(
    ICurrentProfileAccessor<Project> currentProfileAccessor,
    PackageSourceStore packageSourceStore,
    IDialogService dialogService)
  {
    _currentProfileAccessor = currentProfileAccessor;
    _packageSourceStore     = packageSourceStore;
    _dialogService          = dialogService;
  }

  #endregion

  #region Properties

  /// <summary>
  /// Gets the opened project.
  /// </summary>
  public Project? Project => _currentProfileAccessor.CurrentProfile;

  /// <summary>
  /// Gets a value indicating whether the project takes a version entered by the user.
  /// </summary>
  public bool IsManualVersioning => Project?.Versioning == VersionStepping.Manual;

  /// <summary>
  /// Gets or sets the version entered by the user for <see cref="VersionStepping.Manual"/>.
  /// </summary>
  [ObservableProperty]
  public partial string ManualVersion { get; set; } = string.Empty;

  /// <summary>
  /// Gets or sets the evaluated versions.
  /// </summary>
  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(HasEvaluation))]
  [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
  [NotifyCanExecuteChangedFor(nameof(BuildAndPublishCommand))]
  public partial EvaluationResultViewModel? Evaluation { get; set; }

  /// <summary>
  /// Gets a value indicating whether versions have been evaluated.
  /// </summary>
  public bool HasEvaluation => Evaluation is not null;

  /// <summary>
  /// Gets or sets the progress of the running step.
  /// </summary>
  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(ProgressFraction))]
  public partial ProgressInfo? Progress { get; set; }

  /// <summary>
  /// Gets the part of the running step that is done, from 0 to 1.
  /// </summary>
  public double ProgressFraction => Progress is { Maximum: > 0 } progress ? (double)progress.Value / progress.Maximum : 0;

  /// <summary>
  /// Gets or sets the results of the last build and publish.
  /// </summary>
  [ObservableProperty]
  public partial BuildAndPublishResultsViewModel? Results { get; set; }

  #endregion

  #region Methods

  /// <summary>
  /// Shows the opened project and clears the last evaluation.
  /// </summary>
  /// <param name="cancellationToken">The cancellation token.</param>
  public Task InitializeAsync(CancellationToken cancellationToken = default)
  {
    // With Evaluation null, Apply and Build and publish cannot run until the newly opened project
    // has been evaluated.
    _evaluationResult = null;
    Evaluation        = null;
    Results           = null;

    // Project and IsManualVersioning are read through the accessor and raise no change of their
    // own, so the bindings are refreshed here.
    OnPropertyChanged(nameof(Project));
    OnPropertyChanged(nameof(IsManualVersioning));

    return Task.CompletedTask;
  }

  /// <summary>
  /// Evaluates the current and target versions of the project.
  /// </summary>
  [RelayCommand]
  private Task EvaluateAsync()
    => RunAsync(async worker =>
    {
      // An entry that does not parse leaves manualVersion null, and that null is passed on to the
      // worker.
      Version.TryParse(ManualVersion, out var manualVersion);

      // _evaluationResult is set before Evaluation because changing Evaluation enables Apply and
      // Build and publish, which read _evaluationResult. CreateProgress runs on the calling
      // thread, so Progress<T> posts the reports to that thread's synchronization context.
      _evaluationResult = await worker.EvaluateAsync(manualVersion!, CreateProgress());
      Evaluation        = new EvaluationResultViewModel(_evaluationResult.Versions);
    });

  /// <summary>
  /// Writes the target versions into the files.
  /// </summary>
  [RelayCommand(CanExecute = nameof(HasEvaluation))]
  private Task ApplyAsync()
    => RunAsync(worker => worker.ApplyAsync(_evaluationResult!, CreateProgress()));

  /// <summary>
  /// Builds the evaluated projects, publishes their packages and shows the results.
  /// </summary>
  [RelayCommand(CanExecute = nameof(HasEvaluation))]
  private async Task BuildAndPublishAsync()
  {
    // Cleared first so that a failed step leaves Results null and no stale results dialog is
    // shown.
    Results = null;

    await RunAsync(async worker =>
    {
      Results = new BuildAndPublishResultsViewModel(await worker.BuildAndPublishAsync(_evaluationResult!, CreateProgress()));
    });

    // Results is still null here when the step threw, because RunAsync caught the exception and
    // showed it.
    if (Results is not null)
    {
      await _dialogService.ShowContentDialogAsync("Build and publish", new BuildAndPublishResultsControl(Results));
    }
  }

  /// <summary>
  /// Creates a worker for the opened project and its package source, runs a step with it and shows its error if it fails.
  /// </summary>
  /// <param name="step">The step.</param>
  private async Task RunAsync(Func<VersionManagerWorker, Task> step)
  {
    try
    {
      // Thrown inside the try, so a missing project is shown in a dialog like any other error.
      var project = Project ?? throw Exceptions.NoProfileSelected;

      // An empty Guid means no package source was chosen, and the worker then gets null.
      var packageSource = project.PackageSourceGuid == Guid.Empty
        ? null
        : await _packageSourceStore.LoadProfileAsync(project.PackageSourceGuid);

      // A new worker is built for each step from the project as it is at that moment.
      await step(new VersionManagerWorker(project, packageSource!));
    }
    catch (Exception ex)
    {
      await _dialogService.ShowExceptionDialogAsync(ex);
    }
  }

  /// <summary>
  /// Creates the progress that shows the state reported by the worker.
  /// </summary>
  private Progress<ProgressInfo> CreateProgress()
    => new(state => Progress = state with { });

  #endregion
}
