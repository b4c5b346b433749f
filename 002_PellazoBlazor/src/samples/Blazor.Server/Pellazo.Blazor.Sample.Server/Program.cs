using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.AspNetCore.CookiePolicy;
using Pellazo.Blazor.Models.Infrastructure;
using Pellazo.Blazor.Providers;
using Pellazo.Blazor.Sample.Server.Components;
using Pellazo.Blazor.Sample.Server.Services.Authentication;
using Pellazo.Blazor.Services.Infrastructure;

namespace Pellazo.Blazor.Sample.Server;

/// <summary>
/// Starts the Pellazo Blazor sample server.
/// </summary>
public static class Program
{
    #region Methods

    /// <summary>
    /// Builds the sample server and runs it until the process ends.
    /// </summary>
    /// <param name="args">Command line arguments, e.g. <c>--urls http://127.0.0.1:5080</c>.</param>
    public static void Main(string[] args) => Build(args).Run();

    /// <summary>
    /// Builds the sample server with the hosting kit of Pellazo.Blazor.
    /// </summary>
    /// <param name="args">Command line arguments; they override the settings files.</param>
    /// <returns>The configured web application, not yet started.</returns>
    public static WebApplication Build(string[] args)
    {
        var serviceCollectionOptions = CreateServiceCollectionOptions();

        return WebAppBuilder.Build<App>(serviceCollectionOptions, CreateWebAppOptions(serviceCollectionOptions), args);
    }

    /// <summary>
    /// Chooses the services: identity, localization, cookies and the Pellazo components; no Azure Storage,
    /// Azure Monitor or SQL Server.
    /// </summary>
    private static ServiceCollectionOptions CreateServiceCollectionOptions()
    {
        var options = ServiceCollectionOptions.Default;

        options.IncludeUwRazor = true;
        options.IncludeUwRadzen = true;
        options.AuthorizationPolicies = AuthorizationPolicies.AsDictionary();
        options.CookiePolicyOptions = new CookiePolicyOptions
        {
            CheckConsentNeeded = _ => false,
            HttpOnly = HttpOnlyPolicy.Always,
            MinimumSameSitePolicy = SameSiteMode.Unspecified,
            Secure = CookieSecurePolicy.SameAsRequest,
        };
        options.FinalizeCallback = AddIdentityServices;

        return options;
    }

    /// <summary>
    /// Chooses the request pipeline: plain http and the sign-in endpoints under <c>/Identity</c>.
    /// </summary>
    private static WebAppOptions CreateWebAppOptions(ServiceCollectionOptions serviceCollectionOptions)
    {
        var options = WebAppOptions.CreateFrom(serviceCollectionOptions);

        options.IncludeHttpsRedirection = false;
        options.IncludeOpenIdAuthenticationEndpoints = true;

        return options;
    }

    /// <summary>
    /// Adds the identity store the sign-in endpoints validate against.
    /// </summary>
    /// <remarks>
    /// When <c>AzureAd:RequireHttpsMetadata</c> is false, the provider is a development one on plain http:
    /// its metadata is read over http, the token issuer is checked against that metadata, and the OpenID Connect
    /// handler redeems the authorization code itself, since the token cache client accepts https authorities only.
    /// </remarks>
    private static void AddIdentityServices(IServiceCollection services, IConfiguration configuration, ServiceCollectionOptions options)
    {
        services.AddSingleton<InMemoryIdentityStore>();
        services.AddSingleton(sp => sp.GetRequiredService<InMemoryIdentityStore>().CreateValidateCallbacks());
        services.AddSingleton<IIdentityClaimProvider>(sp => sp.GetRequiredService<InMemoryIdentityStore>());

        var section = options.MicrosoftIdentityConfigurationSectionName ?? "AzureAd";

        if (configuration.GetValue($"{section}:RequireHttpsMetadata", true))
        {
            return;
        }

        services.Configure<OpenIdConnectOptions>(OpenIdConnectDefaults.AuthenticationScheme, o =>
        {
            o.RequireHttpsMetadata = false;
            o.TokenValidationParameters.IssuerValidator = null;
            o.Events.OnAuthorizationCodeReceived = _ => Task.CompletedTask;
        });
    }

    #endregion
}
