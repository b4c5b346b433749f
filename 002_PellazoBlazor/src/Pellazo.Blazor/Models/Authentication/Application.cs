/*
 * Marks an application entry carrying only the inherited Guid and DisplayName.
 */
namespace Pellazo.Blazor.Models.Authentication;

public sealed class Application : GuidDisplayNameObject;
