/*
 * Immutable record holding one file's build and publish outcome and a message.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models;

public sealed record BuildAndPublishResult(string File, bool BuildSuccess, bool PublishSuccess, string Message);
