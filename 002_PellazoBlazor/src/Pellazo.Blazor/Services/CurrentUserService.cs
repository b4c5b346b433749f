/*
 * Answers questions about the signed-in user: whether they are authenticated, their object id as a
 * Guid, their roles, their claims, whether they are in a role, and whether they pass a named
 * policy. Each method fetches a fresh authentication state from the injected provider, and nothing
 * is cached between calls. The policy check also passes the user to the injected authorization
 * service.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using System.Security.Claims;

namespace Pellazo.Blazor.Services;

public sealed class CurrentUserService(
    AuthenticationStateProvider AuthenticationStateProvider,
    IAuthorizationService AuthorizationService)
{
    public async Task<bool> IsAuthenticatedAsync()
    {
        var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();
        // A null Identity counts as not authenticated.
        return authState.User.Identity?.IsAuthenticated ?? false;
    }

    public async Task<Guid?> GetObjectIdAsync()
    {
        const string ClaimTypeObjectIdentifier = "http://schemas.microsoft.com/identity/claims/objectidentifier";
        const string ClaimTypeNameIdentifier = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier";

        var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();

        var user = authState.User;
        // Claims are tried in this order, and the first one found wins even if its value is not a
        // Guid. So an "oid" holding "abc" returns null, even when a later claim holds a valid
        // Guid.
        var objectIdClaim = user.FindFirst("oid")
                         ?? user.FindFirst("uid")
                         ?? user.FindFirst(ClaimTypeObjectIdentifier)
                         ?? user.FindFirst(ClaimTypeNameIdentifier);

        // A missing claim or an unparsable value gives null rather than an exception.
        if (objectIdClaim is null || !Guid.TryParse(objectIdClaim.Value, out var objectId))
            return null;

        return objectId;
    }

    public async Task<IReadOnlyList<string>> GetRolesAsync()
    {
        const string DefaultRolesClaimType = "roles";

        var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();

        var user = authState.User;
        var roleValues = new List<string>();

        // Roles are merged from both the standard role claim type and plain "roles" claims, so
        // they are reported under either form.
        roleValues.AddRange(user.FindAll(ClaimTypes.Role).Select(claim => claim.Value));
        roleValues.AddRange(user.FindAll(DefaultRolesClaimType).Select(claim => claim.Value));

        // Duplicates are compared case-insensitively and the first occurrence is kept. For
        // example, "Admin" followed by "admin" yields only "Admin".
        return [.. roleValues
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(role => role)];
    }

    public async Task<bool> IsInRoleAsync(string role)
    {
        var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();
        return authState.User.IsInRole(role);
    }

    public async Task<IEnumerable<Claim>> GetClaimsAsync()
    {
        var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();
        return authState.User.Claims;
    }

    public async Task<bool> IsAuthorizedAsync(string policyName)
    {
        var authState = await AuthenticationStateProvider.GetAuthenticationStateAsync();
        var authorizationResult = await AuthorizationService.AuthorizeAsync(authState.User, policyName);

        return authorizationResult.Succeeded;
    }
}
