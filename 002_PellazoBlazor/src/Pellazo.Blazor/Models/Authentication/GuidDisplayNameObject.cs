/*
 * Base shape pairing a Guid with a display name that starts empty, not null.
 */
namespace Pellazo.Blazor.Models.Authentication;

public abstract class GuidDisplayNameObject {
    public Guid Guid { get; set; }
    public string DisplayName { get; set; } = "";
}
