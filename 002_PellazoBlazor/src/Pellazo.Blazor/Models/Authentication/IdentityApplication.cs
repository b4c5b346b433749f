/*
 * Links an identity to an application by their Guids with a Role, plus optional lock time, locking
 * identity and reason.
 */
namespace Pellazo.Blazor.Models.Authentication;

public sealed class IdentityApplication {
    public Guid IdentityGuid { get; set; }
    public Guid ApplicationGuid { get; set; }
    public Role Role { get; set; }
    public DateTime? LockedOn { get; set; }
    public Guid? LockedByIdentityGuid { get; set; }
    public string? LockedForReason { get; set; }
}
