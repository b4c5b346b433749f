using CommunityToolkit.Mvvm.Input;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;

/// <summary>
/// A ViewModel that edits a section of the current project and saves the project when its page is left.
/// </summary>
public abstract partial class CurrentProjectViewModel : ObservableRecipient
{
    #region Fields

    /// <summary>
    /// The accessor of the current project.
    /// </summary>
    protected readonly ICurrentProfileAccessor<Project> _projectAccessor;

    /// <summary>
    /// The service that shows dialogs.
    /// </summary>
    protected readonly IDialogService _dialogService;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="CurrentProjectViewModel" /> class.
    /// </summary>
    /// <param name="projectAccessor">The accessor of the current project.</param>
    /// <param name="messenger">The <see cref="IMessenger" /> for message push/pull loosly-coupled communication.</param>
    /// <param name="dialogService">The <see cref="IDialogService" /> for managing the display of contextual dialogs.</param>
    protected CurrentProjectViewModel(
        ICurrentProfileAccessor<Project> projectAccessor,
        IMessenger messenger,
        IDialogService dialogService)
        : base(messenger)
    {
        _projectAccessor = projectAccessor;
        _dialogService = dialogService;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Saves the current project when the page is left.
    /// </summary>
    protected override void OnDeactivated()
    {
        base.OnDeactivated();

        // Executing the async command starts the save without awaiting it, so leaving the page
        // does not wait for the save to finish.
        SaveCommand.Execute(null);
    }

    /// <summary>
    /// Saves the current project to the project store.
    /// </summary>
    [RelayCommand]
    private async Task SaveAsync()
    {
        // Saves only when the accessor is also a profile store and a project is current; otherwise
        // nothing happens.
        if (_projectAccessor is not IProfileStore<Project> projectStore || _projectAccessor.CurrentProfile is not { } project)
        {
            return;
        }

        try
        {
            await projectStore.SaveProfileAsync(project);
        }
        catch (Exception ex)
        {
            // Errors are shown in a dialog rather than rethrown, so a failed save never escapes
            // the command.
            await _dialogService.ShowExceptionDialogAsync(ex);
        }
    }

    #endregion
}
