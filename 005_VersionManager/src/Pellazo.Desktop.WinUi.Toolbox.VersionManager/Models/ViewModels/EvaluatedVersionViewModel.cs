/*
 * Wraps evaluated versions for data binding. Each record becomes a row view model whose generated
 * observable properties start from the record's values. The result view model gathers these rows
 * into an observable collection, keeping the input order.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

public sealed partial class EvaluatedVersionViewModel : ObservableObject
{
    [ObservableProperty]
    private string _file;

    [ObservableProperty]
    private string _key;

    [ObservableProperty]
    private Version _current;

    [ObservableProperty]
    private Version _target;

    public EvaluatedVersionViewModel(EvaluatedVersion version)
    {
        // Only the file name is kept for display, so files with the same name in different folders
        // look identical in the list.
        _file = Path.GetFileName(version.File);
        _key = version.Key;
        _current = version.Current;
        _target = version.Target;
    }
}

public sealed class EvaluationResultViewModel : ObservableObject
{
    public ObservableCollection<EvaluatedVersionViewModel> Versions { get; }

    public EvaluationResultViewModel(IEnumerable<EvaluatedVersion> versions)
    {
        // Projection runs once here, and each version becomes its own row view model.
        Versions = new ObservableCollection<EvaluatedVersionViewModel>(versions.Select(v => new EvaluatedVersionViewModel(v)));
    }
}
