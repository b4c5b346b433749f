/*
 * Wraps build-and-publish results for data binding. The list view model turns each result record
 * into a row view model. Each row copies the record's fields once, at construction, and keeps only
 * the file name from the path.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

public sealed class BuildAndPublishResultsViewModel : ObservableObject
{
    public ObservableCollection<BuildAndPublishResultViewModel> Results { get; }

    public BuildAndPublishResultsViewModel(IEnumerable<BuildAndPublishResult> results)
    {
        // The collection is filled once from the sequence as it is enumerated here, so later
        // changes to the source sequence do not appear in it.
        Results = new ObservableCollection<BuildAndPublishResultViewModel>(
            results.Select(r => new BuildAndPublishResultViewModel(r))
        );
    }
}

public sealed partial class BuildAndPublishResultViewModel : ObservableObject
{
    [ObservableProperty]
    private string _file;

    [ObservableProperty]
    private bool _buildSuccess;

    [ObservableProperty]
    private bool _publishSuccess;

    [ObservableProperty]
    private string _message;

    public BuildAndPublishResultViewModel(BuildAndPublishResult result)
    {
        // Assigning the backing fields instead of the generated properties raises no change
        // notifications during construction. GetFileName drops the directory part, so
        // "src/App/App.csproj" is shown as "App.csproj".
        _file = Path.GetFileName(result.File);
        _buildSuccess = result.BuildSuccess;
        _publishSuccess = result.PublishSuccess;
        _message = result.Message;
    }
}
