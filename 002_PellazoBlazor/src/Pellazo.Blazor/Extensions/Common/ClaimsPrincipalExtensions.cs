/*
 * Reads a user's object ID as a Guid from the first claim present among oid, uid, the Microsoft
 * object identifier URI and NameIdentifier.
 */
using System.Security.Claims;

namespace Pellazo.Blazor.Extensions.Common;

public static class ClaimsPrincipalExtensions
{
    /// <summary>
    /// Gets the object ID (UID) from the claims principal.
    /// </summary>
    public static Guid? GetObjectId(this ClaimsPrincipal user)
    {
        Claim? claim = user.FindFirst("oid")
            ?? user.FindFirst("uid")
            ?? user.FindFirst("http://schemas.microsoft.com/identity/claims/objectidentifier")
            ?? user.FindFirst(ClaimTypes.NameIdentifier); // Fallback

        if (claim == null)
        {
            return null;
        }

        // If that value is not a Guid, the result is null and later claims are not tried.
        return Guid.TryParse(claim.Value, out Guid objectId) ? objectId : null;
    }
}
