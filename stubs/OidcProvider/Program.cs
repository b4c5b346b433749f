// Stand-in for Azure AD B2C, the OpenID Connect provider the Pellazo Blazor sample server signs in with.
// It answers on 127.0.0.1 (default http://127.0.0.1:5090) at the paths B2C uses, below /{tenant}/{policy}/:
// discovery (v2.0/.well-known/openid-configuration), authorize (oauth2/v2.0/authorize: a plain form to enter
// a user name), token (oauth2/v2.0/token: an RS256-signed id_token with oid, name, tfp and tid; the access token is a
// token of the same kind), jwks
// (discovery/v2.0/keys) and end-session (oauth2/v2.0/logout). Nothing is checked but the one-time code:
// every user name is accepted, and the object id (oid) is derived from the name, so a name always has the same id.

using System.Buffers.Text;
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Pellazo.Stubs.OidcProvider;

/// <summary>
/// Starts the OpenID Connect provider from the command line.
/// </summary>
public static class Program
{
    #region Methods

    /// <summary>
    /// Runs the provider until the process ends.
    /// </summary>
    /// <param name="args">Command line arguments, e.g. <c>--urls http://127.0.0.1:5090</c>.</param>
    public static void Main(string[] args) => OidcProviderServer.Create(args).Run();

    #endregion
}

/// <summary>
/// A small OpenID Connect provider in the shape of Azure AD B2C.
/// </summary>
public static class OidcProviderServer
{
    #region Constants

    /// <summary>
    /// The address used when no <c>urls</c> setting is given.
    /// </summary>
    public const string DefaultUrl = "http://127.0.0.1:5090";

    private const string Prefix = "/{tenant}/{policy}";

    #endregion

    #region Fields

    private static readonly RSA SigningKey = RSA.Create(2048);

    private static readonly string KeyId = Convert.ToHexString(SHA256.HashData(SigningKey.ExportRSAPublicKey()))[..16];

    private static readonly ConcurrentDictionary<string, Grant> Grants = new();

    #endregion

    #region Methods

    /// <summary>
    /// Builds the provider's web application with its endpoints mapped.
    /// </summary>
    /// <param name="args">Command line arguments; <c>--urls</c> chooses the address.</param>
    /// <returns>The web application, not yet started.</returns>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ApplicationName = typeof(OidcProviderServer).Assembly.GetName().Name,
            ContentRootPath = AppContext.BaseDirectory,
        });

        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls(DefaultUrl);
        }

        var app = builder.Build();

        app.MapGet(Prefix + "/v2.0/.well-known/openid-configuration", (HttpRequest request, string tenant, string policy) =>
        {
            var endpoints = $"{BaseUrl(request)}/{tenant}/{policy}";

            return Results.Json(new Dictionary<string, object>
            {
                ["issuer"] = Issuer(request, tenant),
                ["authorization_endpoint"] = $"{endpoints}/oauth2/v2.0/authorize",
                ["token_endpoint"] = $"{endpoints}/oauth2/v2.0/token",
                ["end_session_endpoint"] = $"{endpoints}/oauth2/v2.0/logout",
                ["jwks_uri"] = $"{endpoints}/discovery/v2.0/keys",
                ["response_modes_supported"] = new[] { "query", "fragment", "form_post" },
                ["response_types_supported"] = new[] { "code", "code id_token", "id_token" },
                ["scopes_supported"] = new[] { "openid", "profile", "offline_access" },
                ["subject_types_supported"] = new[] { "pairwise" },
                ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
                ["token_endpoint_auth_methods_supported"] = new[] { "client_secret_post", "client_secret_basic" },
                ["claims_supported"] = new[] { "oid", "sub", "name", "tfp", "tid", "iss", "iat", "exp", "aud", "nonce" },
            });
        });

        app.MapGet(Prefix + "/discovery/v2.0/keys", () =>
        {
            var parameters = SigningKey.ExportParameters(false);

            return Results.Json(new
            {
                keys = new[]
                {
                    new { kid = KeyId, use = "sig", kty = "RSA", alg = "RS256", n = Base64Url.EncodeToString(parameters.Modulus!), e = Base64Url.EncodeToString(parameters.Exponent!) },
                },
            });
        });

        app.MapGet(Prefix + "/oauth2/v2.0/authorize", (HttpRequest request, string policy) =>
        {
            var fields = new StringBuilder();

            foreach (var (key, value) in request.Query)
            {
                fields.Append(HiddenInput(key, value.ToString()));
            }

            return Results.Content($"""
                <!DOCTYPE html>
                <html><head><title>Sign in ({Html(policy)})</title></head>
                <body>
                <h1>Sign in</h1>
                <form method="post">{fields}
                <label for="username">User name</label> <input id="username" name="username" autofocus required />
                <button type="submit">Sign in</button>
                </form>
                </body></html>
                """, "text/html");
        });

        app.MapPost(Prefix + "/oauth2/v2.0/authorize", async (HttpRequest request, string tenant, string policy) =>
        {
            var form = await request.ReadFormAsync();
            var userName = form["username"].ToString().Trim();

            if (userName.Length == 0 || string.IsNullOrEmpty(form["redirect_uri"]))
            {
                return Results.BadRequest("A user name and a redirect_uri are required.");
            }

            var grant = new Grant(form["client_id"].ToString(),
                                  form["nonce"].ToString(),
                                  userName,
                                  new Guid(MD5.HashData(Encoding.UTF8.GetBytes(userName.ToLowerInvariant()))),
                                  policy,
                                  Issuer(request, tenant),
                                  tenant);

            var responseType = form["response_type"].ToString().Split(' ');
            var response = new Dictionary<string, string> { ["state"] = form["state"].ToString() };

            if (responseType.Contains("code"))
            {
                var code = Base64Url.EncodeToString(RandomNumberGenerator.GetBytes(32));
                Grants[code] = grant;
                response["code"] = code;
            }

            if (responseType.Contains("id_token"))
            {
                response["id_token"] = CreateIdToken(grant);
            }

            return Respond(form["redirect_uri"].ToString(), form["response_mode"].ToString(), response);
        });

        app.MapPost(Prefix + "/oauth2/v2.0/token", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();

            if (form["grant_type"] != "authorization_code"
                || !Grants.TryRemove(form["code"].ToString(), out var grant))
            {
                return Results.Json(new { error = "invalid_grant" }, statusCode: StatusCodes.Status400BadRequest);
            }

            var token = CreateIdToken(grant);

            return Results.Json(new
            {
                token_type = "Bearer",
                id_token = token,
                access_token = token,
                expires_in = 3600,
            });
        });

        app.MapGet(Prefix + "/oauth2/v2.0/logout", (string? post_logout_redirect_uri, string? state) =>
            string.IsNullOrEmpty(post_logout_redirect_uri)
                ? Results.Content("<!DOCTYPE html><html><body><p>Signed out.</p></body></html>", "text/html")
                : string.IsNullOrEmpty(state)
                    ? Results.Redirect(post_logout_redirect_uri)
                    : Respond(post_logout_redirect_uri, "query", new() { ["state"] = state }));

        return app;
    }

    /// <summary>
    /// Sends the authorization response back to the client in the requested response mode.
    /// </summary>
    private static IResult Respond(string redirectUri, string responseMode, Dictionary<string, string> response)
    {
        if (responseMode == "form_post")
        {
            var inputs = string.Concat(response.Select(p => HiddenInput(p.Key, p.Value)));

            return Results.Content($"""
                <!DOCTYPE html>
                <html><body onload="document.forms[0].submit()">
                <form method="post" action="{Html(redirectUri)}">{inputs}<noscript><button type="submit">Continue</button></noscript></form>
                </body></html>
                """, "text/html");
        }

        var parameters = string.Join('&', response.Select(p => $"{Uri.EscapeDataString(p.Key)}={Uri.EscapeDataString(p.Value)}"));
        var separator = responseMode == "fragment" ? '#' : redirectUri.Contains('?') ? '&' : '?';

        return Results.Redirect($"{redirectUri}{separator}{parameters}");
    }

    /// <summary>
    /// Creates an RS256-signed id_token for a grant.
    /// </summary>
    private static string CreateIdToken(Grant grant)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        var header = new Dictionary<string, object> { ["alg"] = "RS256", ["kid"] = KeyId, ["typ"] = "JWT" };
        var payload = new Dictionary<string, object>
        {
            ["iss"] = grant.Issuer,
            ["sub"] = grant.ObjectId.ToString(),
            ["aud"] = grant.ClientId,
            ["iat"] = now,
            ["nbf"] = now,
            ["exp"] = now + 3600,
            ["auth_time"] = now,
            ["oid"] = grant.ObjectId.ToString(),
            ["name"] = grant.UserName,
            ["tfp"] = grant.Policy,
            ["tid"] = grant.Tenant,
            ["ver"] = "1.0",
        };

        if (!string.IsNullOrEmpty(grant.Nonce))
        {
            payload["nonce"] = grant.Nonce;
        }

        var content = $"{Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(header))}.{Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(payload))}";
        var signature = SigningKey.SignData(Encoding.ASCII.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

        return $"{content}.{Base64Url.EncodeToString(signature)}";
    }

    private static string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}";

    private static string Issuer(HttpRequest request, string tenant) => $"{BaseUrl(request)}/{tenant}/v2.0/";

    private static string HiddenInput(string name, string value) => $"<input type=\"hidden\" name=\"{Html(name)}\" value=\"{Html(value)}\" />";

    private static string Html(string value) => WebUtility.HtmlEncode(value);

    #endregion

    #region Nested Types

    /// <summary>
    /// What a code stands for until it is redeemed.
    /// </summary>
    private sealed record Grant(string ClientId, string Nonce, string UserName, Guid ObjectId, string Policy, string Issuer, string Tenant);

    #endregion
}
