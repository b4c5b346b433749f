using Pellazo.Desktop.WinUi.ViewModels;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

/// <summary>
/// Lists the projects, creates, opens, saves and deletes them.
/// </summary>
/// <param name="projectStore">The store of the projects.</param>
/// <param name="dialogService">The dialog service.</param>
public class ProjectsPageViewModel(ProjectStore projectStore, IDialogService dialogService)
  : ProjectsPageViewModelBase<Project>(projectStore, dialogService);
