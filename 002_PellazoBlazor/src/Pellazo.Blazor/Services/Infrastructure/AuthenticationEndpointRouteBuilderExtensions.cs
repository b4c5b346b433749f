using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Microsoft.Identity.Web;

using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

using Pellazo.Blazor.Models.Authentication;
using Pellazo.Blazor.Providers;
using Pellazo.Common.Security;

namespace Pellazo.Blazor.Services.Infrastructure;

/// <summary>
/// Provides extension methods for configuring OpenID Connect authentication endpoints
/// with Azure Active Directory B2C integration, including sign-in, sign-up, password reset,
/// profile editing, and sign-out flows with comprehensive validation and error handling.
/// </summary>
public static class AuthenticationEndpointRouteBuilderExtensions
{
    /// <summary>
    /// Claim type for Azure AD object identifier
    /// </summary>
    private const string ObjectIdClaimType = "oid";

    /// <summary>
    /// Configuration key for application GUID
    /// </summary>
    private const string ApplicationGuidKey = "ApplicationGuid";

    /// <summary>
    /// Validation status codes for authentication process
    /// </summary>
    public enum StatusCode
    {
        /// <summary>HTTP context parameter was null</summary>
        ContextIsNull = -1,

        /// <summary>Claims principal parameter was null</summary>
        PrincipalIsNull = -2,

        /// <summary>Identity within principal was null</summary>
        IdentityIsNull = -3,

        /// <summary>Identity was not a ClaimsIdentity</summary>
        IdentityIsNotClaimsIdentity = -4,

        /// <summary>Object ID claim was null</summary>
        OidClaimIsNull = -5,

        /// <summary>Object ID claim value was null</summary>
        OidClaimValueIsNull = -6,

        /// <summary>Object ID claim value was not a valid GUID</summary>
        OidClaimValueIsNotGuid = -7,

        /// <summary>Failed to add new identity to storage</summary>
        AddIdentityFailed = -8,

        /// <summary>Failed to add identity application association</summary>
        AddIdentityApplicationFailed = -9,

        /// <summary>Failed to retrieve identity application association</summary>
        GetIdentityApplicationFailed = -10,

        /// <summary>Validation completed successfully</summary>
        Success = 0,
    }

    /// <summary>
    /// Maps OpenID Connect authentication endpoints to the route builder.
    /// </summary>
    /// <param name="endpoints">The endpoint route builder.</param>
    /// <param name="options">Configuration options for authentication endpoints.</param>
    /// <returns>The endpoint route builder for method chaining.</returns>
    /// <remarks>
    /// This method registers the following endpoints:
    /// <list type="bullet">
    /// <item>Reset password endpoint</item>
    /// <item>Sign-up endpoint</item>
    /// <item>Sign-in endpoint</item>
    /// <item>Validate endpoint</item>
    /// <item>Edit profile endpoint</item>
    /// <item>Sign-out endpoint</item>
    /// </list>
    /// </remarks>
    public static IEndpointRouteBuilder MapOpenIdConnectAuthenticationEndpoints(
        this IEndpointRouteBuilder endpoints,
        AuthenticationEndpointRouteBuilderOptions options)
    {
        // Every route below is relative to this group, so each endpoint is served at
        // "/{Prefix}/{Pattern}".
        var group = endpoints.MapGroup($"/{options.Prefix}");
        // Anonymous because the user is not signed in yet when a password reset starts. The
        // challenge itself sends the user to the identity provider.
        _ = group.MapGet($"/{options.ResetPasswordPattern}", (IOptionsMonitor<MicrosoftIdentityOptions> optionsMonitor) => OpenIdConnectResetPassword(options, optionsMonitor))
            .AllowAnonymous();
        _ = group.MapGet($"/{options.SignUpPattern}", (IOptionsMonitor<MicrosoftIdentityOptions> optionsMonitor) => OpenIdConnectSignUp(options, optionsMonitor))
            .AllowAnonymous();
        // Only sign-in forwards a caller-supplied returnUrl. Reset, sign-up and edit profile
        // always come back to "/".
        _ = group.MapGet($"/{options.SignInPattern}", (string? returnUrl) => OpenIdConnectSignIn(options, returnUrl))
            .AllowAnonymous();

        // The options passed on come from the captured method argument, not from the service
        // container.
        _ = group.MapGet($"/{options.ValidatePattern}",
            (HttpContext httpContext, string? returnUrl, ClaimsPrincipal claimsPrincipal, IConfiguration configuration,
             [FromServices] ValidateCallbacks callbacks, [FromServices] IIdentityClaimProvider? claimProvider) =>
                OpenIdConnectValidate(httpContext, returnUrl, claimsPrincipal, configuration, callbacks, options, claimProvider));
        _ = group.MapGet($"/{options.EditProfilePattern}",
            (HttpContext httpContext, IOptionsMonitor<MicrosoftIdentityOptions> optionsMonitor) => OpenIdConnectEditProfile(options, httpContext, optionsMonitor));
        // Bound as a method group that takes no parameters, so nothing is read from the request.
        _ = group.MapGet($"/{options.SignOutPattern}", OpenIdConnectSignOut);

        return endpoints;
    }

    /// <summary>
    /// Handles the reset password flow by challenging with the reset password policy.
    /// </summary>
    /// <param name="options">Authentication endpoint options.</param>
    /// <param name="optionsMonitor">Microsoft Identity configuration options.</param>
    /// <returns>Authentication challenge result with reset password policy, returning through the validation endpoint.</returns>
    private static IResult OpenIdConnectResetPassword(
        AuthenticationEndpointRouteBuilderOptions options,
        IOptionsMonitor<MicrosoftIdentityOptions> optionsMonitor)
    {
        // Returning through the validate endpoint means every flow ends with the application
        // claims written into the cookie. The "policy" item selects which policy this challenge
        // uses.
        var authenticationProperties = new AuthenticationProperties { RedirectUri = options.GetValidateRedirectUri("/") };
        authenticationProperties.Items["policy"] = optionsMonitor.Get("OpenIdConnect")
            .ResetPasswordPolicyId;

        return Results.Challenge(authenticationProperties, ["OpenIdConnect"]);
    }

    /// <summary>
    /// Handles the sign-up flow by challenging with the sign-up/sign-in policy.
    /// </summary>
    /// <param name="options">Authentication endpoint options.</param>
    /// <param name="optionsMonitor">Microsoft Identity configuration options.</param>
    /// <returns>Authentication challenge result with sign-up/sign-in policy, returning through the validation endpoint.</returns>
    private static IResult OpenIdConnectSignUp(
        AuthenticationEndpointRouteBuilderOptions options,
        IOptionsMonitor<MicrosoftIdentityOptions> optionsMonitor)
    {
        var authenticationProperties = new AuthenticationProperties { RedirectUri = options.GetValidateRedirectUri("/") };
        authenticationProperties.Items["policy"] = optionsMonitor.Get("OpenIdConnect")
            .SignUpSignInPolicyId;

        return Results.Challenge(authenticationProperties, ["OpenIdConnect"]);
    }

    /// <summary>
    /// Handles the sign-in flow by redirecting to the validation endpoint.
    /// Does not use the policy since the identity will be checked later.
    /// </summary>
    /// <param name="options">Authentication endpoint options.</param>
    /// <param name="returnUrl">Optional return URL after successful sign-in.</param>
    /// <returns>Authentication challenge result redirecting to validation endpoint.</returns>
    private static IResult OpenIdConnectSignIn(
        AuthenticationEndpointRouteBuilderOptions options,
        string? returnUrl)
    {
        var authenticationProperties = new AuthenticationProperties
        {
            RedirectUri = options.GetValidateRedirectUri(returnUrl),
        };

        return Results.Challenge(authenticationProperties, ["OpenIdConnect"]);
    }

    /// <summary>
    /// Validates the authenticated identity and sets up application-specific permissions.
    /// This endpoint is called automatically after successful authentication via a redirect.
    /// </summary>
    /// <param name="httpContext">Current HTTP context.</param>
    /// <param name="returnUrl">Optional return URL after successful validation.</param>
    /// <param name="claimsPrincipal">Authenticated user's claims principal.</param>
    /// <param name="configuration">Application configuration containing application GUID.</param>
    /// <param name="callbacks">Validation callback functions for identity management.</param>
    /// <param name="options">Authentication endpoint configuration options.</param>
    /// <param name="claimProvider">Optional claim provider for additional claims.</param>
    /// <returns>Redirect result to appropriate status or return URL.</returns>
    private static async Task<IResult> OpenIdConnectValidate(
        HttpContext httpContext,
        string? returnUrl,
        ClaimsPrincipal claimsPrincipal,
        IConfiguration configuration,
        [FromServices] ValidateCallbacks callbacks,
        [FromServices] AuthenticationEndpointRouteBuilderOptions options,
        [FromServices] IIdentityClaimProvider? claimProvider)
    {
        var statusCode = await ValidateAsync(
            httpContext, claimsPrincipal, configuration, callbacks, claimProvider);

        // On failure the user goes to the status route with the negative enum value. For example,
        // StatusRoute "/status" and a missing oid claim give "/status/-5". On success only a local
        // returnUrl is followed; anything else falls back to "/".
        return statusCode != StatusCode.Success
            ? Results.Redirect($"{options.StatusRoute}/{(int)statusCode}")
            : Results.Redirect(string.IsNullOrWhiteSpace(returnUrl) || !IsLocalUrl(returnUrl) ? "/" : returnUrl);
    }

    /// <summary>
    /// Determines whether the URL is an application-relative path.
    /// </summary>
    /// <param name="url">The URL to check.</param>
    /// <returns><c>true</c> if the URL is a local path; otherwise <c>false</c>.</returns>
    private static bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url) || url[0] != '/')
            return false;

        return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
    }

    /// <summary>
    /// Handles the edit profile flow, ensuring user is already authenticated.
    /// </summary>
    /// <param name="options">Authentication endpoint options.</param>
    /// <param name="httpContext">Current HTTP context.</param>
    /// <param name="optionsMonitor">Microsoft Identity configuration options.</param>
    /// <returns>Authentication challenge for profile editing or redirect to sign-in, returning through the validation endpoint.</returns>
    private static async Task<IResult> OpenIdConnectEditProfile(
        AuthenticationEndpointRouteBuilderOptions options,
        HttpContext httpContext,
        IOptionsMonitor<MicrosoftIdentityOptions> optionsMonitor)
    {
        var authenticationProperties = new AuthenticationProperties { RedirectUri = options.GetValidateRedirectUri("/") };
        // If OpenIdConnect authentication does not succeed, the challenge goes out without a
        // policy item. The user then signs in first instead of editing a profile.
        var authenticateResult = await httpContext.AuthenticateAsync("OpenIdConnect");
        if (!authenticateResult.Succeeded)
            return Results.Challenge(authenticationProperties, ["OpenIdConnect"]);

        authenticationProperties.Items["policy"] = optionsMonitor.Get("OpenIdConnect")
            .EditProfilePolicyId;

        return Results.Challenge(authenticationProperties, ["OpenIdConnect"]);
    }

    /// <summary>
    /// Handles sign-out by clearing both local and remote authentication sessions.
    /// </summary>
    /// <returns>Sign-out result that clears authentication cookies and redirects </returns>
    private static IResult OpenIdConnectSignOut()
    {
        var authenticationProperties = new AuthenticationProperties { RedirectUri = "/" };
        // Both schemes are signed out: the cookie scheme ends the local session and OpenIdConnect
        // ends the remote one. The browser then returns to "/".
        return Results.SignOut(authenticationProperties, ["Cookies", "OpenIdConnect"]);
    }

    /// <summary>
    /// Validates the authenticated identity and enhances the claims principal with
    /// application-specific information such as identity GUID, display name, and roles.
    /// </summary>
    /// <param name="httpContext">Current HTTP context containing the authentication session.</param>
    /// <param name="claimsPrincipal">Authenticated user's original claims principal from Azure AD B2C.</param>
    /// <param name="configuration">Application configuration containing the application GUID.</param>
    /// <param name="callbacks">Validation callback functions for identity management operations.</param>
    /// <param name="claimProvider">Optional claim provider for adding additional claims to the identity.</param>
    /// <returns>A task representing the async operation and containing the validation status code.</returns>
    /// <remarks>
    /// This method performs the following steps:
    /// <list type="number">
    /// <item>Validates input parameters and authentication state</item>
    /// <item>Extracts and validates the Azure AD object identifier (OID) claim</item>
    /// <item>Retrieves or creates identity record in the application database</item>
    /// <item>Ensures identity-application association exists</item>
    /// <item>Enhances claims principal with application-specific claims</item>
    /// <item>Re-authenticates user with enhanced claims while preserving original authenticaton properties</item>
    /// </list>
    /// </remarks>
    private static async Task<StatusCode> ValidateAsync(
        HttpContext httpContext,
        ClaimsPrincipal claimsPrincipal,
        IConfiguration configuration,
        ValidateCallbacks callbacks,
        IIdentityClaimProvider? claimProvider)
    {
        // Validate input parameters
        if (httpContext is null)
            return StatusCode.ContextIsNull;

        if (claimsPrincipal is null)
            return StatusCode.PrincipalIsNull;

        if (claimsPrincipal.Identity is null)
            return StatusCode.IdentityIsNull;

        if (claimsPrincipal.Identity is not ClaimsIdentity claimsIdentity)
            return StatusCode.IdentityIsNotClaimsIdentity;

        // SingleOrDefault throws if the identity carries more than one oid claim, so only zero or
        // one is accepted.
        var oidClaim = claimsIdentity.Claims
            .SingleOrDefault(c => c.Type == ObjectIdClaimType);

        if (oidClaim is null)
            return StatusCode.OidClaimIsNull;

        if (oidClaim.Value is null)
            return StatusCode.OidClaimValueIsNull;

        // The parsed oid becomes the identity key that every callback below uses.
        if (!Guid.TryParse(oidClaim.Value, out var identityGuid))
            return StatusCode.OidClaimValueIsNotGuid;

        var applicationGuid = configuration.GetValue<Guid>(ApplicationGuidKey);

        // Check if identity exists, create if necessary
        var identity = await callbacks.TryGetIdentityAsync(identityGuid);
        if (identity is null)
        {
            // Reached only when no identity exists for this oid yet. DisplayName falls back to ""
            // because it later becomes the value of a Name claim, and the Claim constructor
            // rejects null.
            identity = new Identity
            {
                Guid = identityGuid,
                DisplayName = claimsPrincipal.GetDisplayName() ?? ""
            };

            // The identity record must exist before the application association that refers to it
            // is added.
            if (!await callbacks.TryAddIdentityAsync(identity))
                return StatusCode.AddIdentityFailed;

            // Associate new identity with current application
            var role = await callbacks.TryAddIdentityApplicationAsync(identityGuid, applicationGuid);
            // A null role is the callback's failure signal.
            if (role is null)
                return StatusCode.AddIdentityApplicationFailed;
        }

        // Get application-specific permissions for identity
        var identityApplication = await callbacks.TryGetIdentityApplicationAsync(
            identityGuid, applicationGuid);

        // Associate existing identity with current application if not yet associated
        if (identityApplication is null)
        {
            // Covers an identity that already exists but has never used this application. The add
            // result is only checked for null, and the association is then read again.
            if (await callbacks.TryAddIdentityApplicationAsync(identityGuid, applicationGuid) is null)
                return StatusCode.AddIdentityApplicationFailed;

            identityApplication = await callbacks.TryGetIdentityApplicationAsync(
                identityGuid, applicationGuid);
        }

        // Still null after the add means the association could not be read back.
        if (identityApplication is null)
            return StatusCode.GetIdentityApplicationFailed;

        // Enhance claims with application-specific information
        var newIdentity = new ClaimsIdentity(
            claimsIdentity.Claims,
            claimsIdentity.AuthenticationType,
            claimsIdentity.NameClaimType,
            claimsIdentity.RoleClaimType
        );

        // These claims are appended after the copied ones. Any NameIdentifier, Name or Role claim
        // already in the original identity therefore stays ahead of them for lookups that take the
        // first match.
        newIdentity.AddClaim(new(ClaimTypes.NameIdentifier, identity.Guid.ToString()));
        newIdentity.AddClaim(new(ClaimTypes.Name, identity.DisplayName));
        newIdentity.AddClaim(new(ClaimTypes.Role, identityApplication.Role.ToString()));

        if (claimProvider is not null)
        {
            // No cancellation token is passed, so this call is not cut short when the request is
            // aborted.
            var claims = await claimProvider.ProvideClaimsAsync(identityGuid, default);
            newIdentity.AddClaims(claims);
        }

        // The new principal holds only this identity, so any other identities on the original
        // principal are dropped.
        var newPrincipal = new ClaimsPrincipal(newIdentity);

        // Re-authenticate with complete claims
        var authenticateResult = await httpContext.AuthenticateAsync("Cookies");
        await httpContext.SignInAsync("Cookies", newPrincipal, authenticateResult.Properties!);

        return StatusCode.Success;
    }
}
