/*
 * Bundles the evaluated versions and a list of tag names as read-only lists.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models;

internal sealed record EvaluationResult(
    IReadOnlyList<EvaluatedVersion> Versions,
    IReadOnlyList<string> TagNames
);
