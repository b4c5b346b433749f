using System.Collections.Concurrent;
using System.Security.Claims;
using Pellazo.Blazor.Models.Authentication;
using Pellazo.Blazor.Providers;

namespace Pellazo.Blazor.Sample.Server.Services.Authentication;

/// <summary>
/// Keeps the identities, applications and roles of the sample in memory, for the sign-in endpoints.
/// </summary>
/// <remarks>
/// The sample is the one application, named by <c>ApplicationGuid</c>. A new identity joins it with the role that the
/// <c>Roles</c> section gives its display name (e.g. <c>"Roles": { "Mia": "Moderator" }</c>), else as a
/// <see cref="Role.User"/>.
/// </remarks>
public sealed class InMemoryIdentityStore : IIdentityClaimProvider
{
    #region Fields

    private readonly ConcurrentDictionary<Guid, Identity> _identities = new();

    private readonly ConcurrentDictionary<Guid, Application> _applications = new();

    private readonly ConcurrentDictionary<(Guid IdentityGuid, Guid ApplicationGuid), IdentityApplication> _identityApplications = new();

    private readonly IConfigurationSection _roles;

    #endregion

    #region Constructors

    /// <summary>
    /// Creates the store with the sample's application.
    /// </summary>
    /// <param name="configuration">The configuration holding <c>ApplicationGuid</c> and <c>Roles</c>.</param>
    public InMemoryIdentityStore(IConfiguration configuration)
    {
        var applicationGuid = configuration.GetValue<Guid>("ApplicationGuid");

        _applications[applicationGuid] = new Application { Guid = applicationGuid, DisplayName = "Pellazo Blazor Sample" };
        _roles = configuration.GetSection("Roles");
    }

    #endregion

    #region Methods

    /// <summary>
    /// Creates the callbacks the Validate endpoint calls.
    /// </summary>
    /// <returns>Callbacks that read and write this store.</returns>
    public ValidateCallbacks CreateValidateCallbacks() => new(
        TryGetIdentityAsync: identityGuid => ValueTask.FromResult(_identities.GetValueOrDefault(identityGuid)!),
        TryGetApplicationAsync: applicationGuid => ValueTask.FromResult(_applications.GetValueOrDefault(applicationGuid)!),
        TryGetIdentityApplicationAsync: (identityGuid, applicationGuid) =>
            ValueTask.FromResult(_identityApplications.GetValueOrDefault((identityGuid, applicationGuid))!),
        TryAddIdentityAsync: identity => ValueTask.FromResult(_identities.TryAdd(identity.Guid, identity)),
        TryAddIdentityApplicationAsync: (identityGuid, applicationGuid) => ValueTask.FromResult(AddIdentityApplication(identityGuid, applicationGuid)));

    /// <inheritdoc />
    public Task<IEnumerable<Claim>> ProvideClaimsAsync(Guid identityGuid, CancellationToken cancellationToken) =>
        Task.FromResult(Enumerable.Empty<Claim>());

    /// <summary>
    /// Lets an identity join an application with its role.
    /// </summary>
    /// <returns>The role, or <c>null</c> if the application or the identity is unknown or has joined already.</returns>
    private Role? AddIdentityApplication(Guid identityGuid, Guid applicationGuid)
    {
        if (!_applications.ContainsKey(applicationGuid)
            || !_identities.TryGetValue(identityGuid, out var identity))
        {
            return null;
        }

        var role = _roles.GetValue(identity.DisplayName, Role.User);
        var identityApplication = new IdentityApplication { IdentityGuid = identityGuid, ApplicationGuid = applicationGuid, Role = role };

        return _identityApplications.TryAdd((identityGuid, applicationGuid), identityApplication) ? role : null;
    }

    #endregion
}
