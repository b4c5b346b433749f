using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pellazo.Common.Abstractions;
using Pellazo.Common.Models;
using Pellazo.Common.Models.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Projects;
using Pellazo.Desktop.WinUi.Services.Contracts;

namespace Pellazo.Desktop.WinUi.ViewModels;

/// <summary>
/// Lists a plug-in's projects and creates, opens, saves and deletes them.
/// </summary>
/// <typeparam name="TProject">The plug-in's project.</typeparam>
public abstract partial class ProjectsPageViewModelBase<TProject> : ObservableObject, IAsyncInitializable
    where TProject : NamedIdentifierBase, new()
{
    #region Fields

    private readonly ProfileStoreWithRecentAndCurrentBase<TProject> _projectStore;
    private readonly IDialogService _dialogService;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectsPageViewModelBase{TProject}"/> class.
    /// </summary>
    /// <param name="projectStore">The store of the projects, which also holds the current project.</param>
    /// <param name="dialogService">The dialog service.</param>
    protected ProjectsPageViewModelBase(ProfileStoreWithRecentAndCurrentBase<TProject> projectStore, IDialogService dialogService)
    {
        _projectStore = projectStore;
        _dialogService = dialogService;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets all projects.
    /// </summary>
    public ObservableCollection<NamedIdentifier> Projects { get; } = [];

    /// <summary>
    /// Gets the recently used projects, the latest first.
    /// </summary>
    public ObservableCollection<NamedIdentifier> RecentProjects { get; } = [];

    /// <summary>
    /// Gets or sets the selected project.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(OpenCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial NamedIdentifier? SelectedProject { get; set; }

    /// <summary>
    /// Gets the opened project.
    /// </summary>
    public TProject? CurrentProject => _projectStore.CurrentProfile;

    /// <summary>
    /// Gets a value indicating whether a project is opened.
    /// </summary>
    public bool HasCurrentProject => _projectStore.HasCurrentProfile;

    /// <summary>
    /// Gets a value indicating whether a project is selected.
    /// </summary>
    public bool HasSelectedProject => SelectedProject is not null;

    #endregion

    #region Methods

    /// <summary>
    /// Loads the list of projects and of recently used projects.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    public async Task InitializeAsync(CancellationToken cancellationToken = default)
    {
        var projects = await _projectStore.GetProfileListAsync(cancellationToken);
        var recentProjects = await _projectStore.GetRecentListAsync(cancellationToken);

        Projects.Clear();
        foreach (var project in projects.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase))
        {
            Projects.Add(project);
        }

        RecentProjects.Clear();
        foreach (var project in recentProjects)
        {
            RecentProjects.Add(project);
        }

        OnPropertyChanged(nameof(CurrentProject));
        OnPropertyChanged(nameof(HasCurrentProject));
        SaveCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Asks for a name, creates a project with it, saves and opens it.
    /// </summary>
    [RelayCommand]
    private async Task NewAsync()
    {
        var name = await _dialogService.ShowTextBoxDialogAsync("New project", "Name", "The name of the new project.");
        if (string.IsNullOrWhiteSpace(name))
        {
            return;
        }

        await RunAsync(async () =>
        {
            var project = new TProject { Name = name.Trim() };
            await _projectStore.SaveProfileAsync(project);
            _projectStore.CurrentProfile = project;
        });
    }

    /// <summary>
    /// Opens the selected project.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasSelectedProject))]
    private Task OpenAsync()
        => RunAsync(async () => _projectStore.CurrentProfile = await _projectStore.LoadProfileAsync(SelectedProject!.Guid));

    /// <summary>
    /// Saves the opened project.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasCurrentProject))]
    private Task SaveAsync()
        => RunAsync(() => _projectStore.SaveProfileAsync());

    /// <summary>
    /// Deletes the selected project and closes it if it is opened.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasSelectedProject))]
    private Task DeleteAsync()
        => RunAsync(async () =>
        {
            var project = await _projectStore.LoadProfileAsync(SelectedProject!.Guid);
            await _projectStore.DeleteProfileAsync(project);
            if (_projectStore.CurrentProfile?.Guid == project.Guid)
            {
                _projectStore.CurrentProfile = null;
            }

            SelectedProject = null;
        });

    /// <summary>
    /// Runs an action on the store, shows its error if it fails and reloads the lists.
    /// </summary>
    /// <param name="action">The action.</param>
    private async Task RunAsync(Func<Task> action)
    {
        try
        {
            await action();
        }
        catch (Exception ex)
        {
            await _dialogService.ShowExceptionDialogAsync(ex);
        }

        await InitializeAsync();
    }

    #endregion
}
