using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Blazor.Models.Authentication;

namespace Pellazo.Blazor.Providers;

/// <summary>
/// Provides authorization policies for role-based access control.
/// </summary>
public static class AuthorizationPolicies
{
    /// <summary>
    /// The claim type used to represent user roles.
    /// </summary>
    public static string ClaimType { get; set; } = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";

    /// <summary>
    /// The policy name for requiring at least User role.
    /// </summary>
    public const string IsAtLeastUserPolicyName = "IsAtLeastUser";

    /// <summary>
    /// The policy name for requiring at least Moderator role.
    /// </summary>
    public const string IsAtLeastModeratorPolicyName = "IsAtLeastModerator";

    /// <summary>
    /// The policy name for requiring at least Administrator role.
    /// </summary>
    public const string IsAtLeastAdministratorPolicyName = "IsAtLeastAdministrator";

    /// <summary>
    /// Creates an authorization policy requiring at least User role (User, Moderator, or Administrator).
    /// </summary>
    /// <returns>An authorization policy that checks for User, Moderator, or Administrator roles.</returns>
    [ExcludeFromCodeCoverage]
    public static AuthorizationPolicy IsAtLeastUserPolicy()
        => new AuthorizationPolicyBuilder().RequireClaim(
                ClaimType,
                Role.User.ToString(),
                Role.Moderator.ToString(),
                Role.Administrator.ToString())
            .Build();

    /// <summary>
    /// Creates an authorization policy requiring at least Moderator role (Moderator or Administrator).
    /// </summary>
    /// <returns>An authorization policy that checks for Moderator or Administrator roles.</returns>
    [ExcludeFromCodeCoverage]
    public static AuthorizationPolicy IsAtLeastModeratorPolicy()
        => new AuthorizationPolicyBuilder().RequireClaim(ClaimType,
                Role.Moderator.ToString(),
                Role.Administrator.ToString())
            .Build();

    /// <summary>
    /// Creates an authorization policy requiring Administrator role only.
    /// </summary>
    /// <returns>An authorization policy that checks for Administrator role.</returns>
    [ExcludeFromCodeCoverage]
    public static AuthorizationPolicy IsAtLeastAdministratorPolicy()
        => new AuthorizationPolicyBuilder().RequireClaim(ClaimType,
                Role.Administrator.ToString())
            .Build();

    /// <summary>
    /// Gets all authorization policies as a dictionary.
    /// </summary>
    /// <returns>A dictionary mapping policy names to their authorization policies.</returns>
    [ExcludeFromCodeCoverage]
    public static Dictionary<string, AuthorizationPolicy> AsDictionary()
        => new()
        {
            { IsAtLeastUserPolicyName, IsAtLeastUserPolicy() },
            { IsAtLeastModeratorPolicyName, IsAtLeastModeratorPolicy() },
            { IsAtLeastAdministratorPolicyName, IsAtLeastAdministratorPolicy() }
        };

    /// <summary>
    /// Adds an authorization builder to the service collection with all configured policies.
    /// </summary>
    /// <param name="services">The service collection to extend.</param>
    /// <returns>An authorization builder with the configured policies.</returns>
    [ExcludeFromCodeCoverage]
    public static AuthorizationBuilder AddAuthorizationBuilderWithPolicies(this IServiceCollection services)
    {
        // ClaimType is read only when each policy is built here, so changing it after this call
        // does not affect the registered policies.
        AuthorizationBuilder builder = services.AddAuthorizationBuilder();

        // AsDictionary builds fresh policy instances on each call, and its keys come from three
        // distinct constants, so each name is added once.
        foreach (KeyValuePair<string, AuthorizationPolicy> policy in AsDictionary())
        {
            // RequireClaim with several values passes when the role claim matches any one of them.
            // The values come from Role member names, so renaming a Role member changes which
            // claims are accepted.
            builder.AddPolicy(policy.Key, policy.Value);
        }

        // The builder is returned so callers can chain further policies or defaults onto the same
        // registration.
        return builder;
    }
}
