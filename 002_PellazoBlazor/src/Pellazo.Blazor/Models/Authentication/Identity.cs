/*
 * Marks an identity entry carrying only the inherited Guid and DisplayName.
 */
namespace Pellazo.Blazor.Models.Authentication;

public sealed class Identity : GuidDisplayNameObject;
