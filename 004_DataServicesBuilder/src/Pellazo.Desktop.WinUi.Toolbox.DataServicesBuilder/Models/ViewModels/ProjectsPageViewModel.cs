using Pellazo.Desktop.WinUi.ViewModels;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that lists the projects and creates, opens, saves and deletes them.
/// </summary>
/// <param name="projectStore">The store of the projects, which also holds the current project.</param>
/// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
public sealed class ProjectsPageViewModel(ProjectStore projectStore, IDialogService dialogService)
    : ProjectsPageViewModelBase<Project>(projectStore, dialogService);
