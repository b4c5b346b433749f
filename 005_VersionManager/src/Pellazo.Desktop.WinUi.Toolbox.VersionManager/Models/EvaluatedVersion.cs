/*
 * Immutable record pairing a file and key with its current and target versions.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models;

public sealed record EvaluatedVersion(string File, string Key, Version Current, Version Target);
