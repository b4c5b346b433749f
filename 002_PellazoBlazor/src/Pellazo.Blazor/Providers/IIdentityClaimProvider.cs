using System.Security.Claims;

namespace Pellazo.Blazor.Providers;

/// <summary>
/// Provides the application's own claims of a signed-in identity, added to its principal when the sign-in is validated.
/// </summary>
public interface IIdentityClaimProvider
{
    /// <summary>
    /// Gets the additional claims of an identity.
    /// </summary>
    /// <param name="identityGuid">The object ID of the identity.</param>
    /// <param name="cancellationToken">A token to cancel the operation.</param>
    /// <returns>The claims to add.</returns>
    Task<IEnumerable<Claim>> ProvideClaimsAsync(Guid identityGuid, CancellationToken cancellationToken);
}
