/*
 * Holds a settings object made of on/off flags and optional settings that describe which framework
 * services to register. Two static presets, Default and Minimal, build a fresh instance on every
 * read. The caller can then change that instance, or copy it with a `with` expression, before
 * passing it on. IncludesAuthentication and IncludesAuthorization are read-only views of the
 * Microsoft identity flag. FinalizeCallback receives the options object itself, along with the
 * service collection and configuration.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;

namespace Pellazo.Blazor.Models.Infrastructure;

/// <summary>
/// Declarative description of which framework services should be registered.
/// </summary>
public sealed record ServiceCollectionOptions
{
    public bool IncludeAntiforgery { get; set; }

    public bool IncludeApplicationInsights { get; set; }

    public bool IncludeAzureBlobServiceClient { get; set; }

    public bool IncludeAzureQueueServiceClient { get; set; }

    public bool IncludeCookieOptions { get; set; }

    public bool IncludeHttpClient { get; set; }

    public bool IncludeHttpContextAccessor { get; set; }

    public bool IncludeLocalization { get; set; }

    public bool IncludeMicrosoftIdentityWebApp { get; set; }

    public bool IncludeUwRadzen { get; set; }

    public bool IncludeUwRazor { get; set; }

    public bool IncludeViewModels { get; set; }

    /// <summary>
    /// Only the IConfiguration constructor sets this. The parameterless constructor and both
    /// presets leave it null.
    /// </summary>
    public IConfiguration? Configuration { get; set; }

    public Microsoft.AspNetCore.Authorization.AuthorizationOptions? AuthorizationOptions { get; set; }

    public System.Collections.Generic.Dictionary<string, Microsoft.AspNetCore.Authorization.AuthorizationPolicy>? AuthorizationPolicies { get; set; }

    public string? AzureStorageConfigurationSectionName { get; set; }

    public Microsoft.AspNetCore.Builder.CookiePolicyOptions? CookiePolicyOptions { get; set; }

    /// <summary>
    /// Each entry is a context type, an optional connection string name and a flag for using a
    /// DbContext factory. The property is null when no contexts are listed.
    /// </summary>
    public IEnumerable<(System.Type DbContextType, string? ConnectionStringName, bool UseDbContextFactory)>? SqlServerDbContexts { get; set; }

    public string? MicrosoftIdentityConfigurationSectionName { get; set; }

    public IEnumerable<string>? SupportedCultureNames { get; set; }

    public IEnumerable<ServiceRegistration>? SingletonServices { get; set; }

    public IEnumerable<ServiceRegistration>? ScopedServices { get; set; }

    public IEnumerable<ServiceRegistration>? TransientServices { get; set; }

    public System.Type? ViewModelMarkerType { get; set; } = null;

    /// <summary>
    /// The callback gets the same options instance it is stored on, so it can read every other
    /// setting when it runs.
    /// </summary>
    public System.Action<Microsoft.Extensions.DependencyInjection.IServiceCollection, Microsoft.Extensions.Configuration.IConfiguration, ServiceCollectionOptions>? FinalizeCallback { get; set; } = null;

    public ServiceCollectionOptions()
    {
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so any initialisation added there also runs
    /// here.
    /// </summary>
    public ServiceCollectionOptions(IConfiguration configuration)
        : this()
    {
        Configuration = configuration;
    }


    /// <summary>
    /// Has no setter of its own. It changes only through IncludeMicrosoftIdentityWebApp, so
    /// authentication and authorization are always both on or both off.
    /// </summary>
    public bool IncludesAuthentication => IncludeMicrosoftIdentityWebApp;

    public bool IncludesAuthorization => IncludeMicrosoftIdentityWebApp;

    /// <summary>
    /// Baseline with antiforgery, cookie options, Microsoft identity, HTTP client,
    /// HTTP context accessor and localization enabled.
    /// </summary>
    public static ServiceCollectionOptions Default
    {
        // Builds a new object on each access, so changing the returned instance never affects
        // later reads of Default.
        get
        {
            ServiceCollectionOptions newObj = new ServiceCollectionOptions();
            newObj.IncludeAntiforgery = true;
            newObj.IncludeCookieOptions = true;
            newObj.IncludeMicrosoftIdentityWebApp = true;
            newObj.IncludeHttpClient = true;
            newObj.IncludeHttpContextAccessor = true;
            newObj.IncludeLocalization = true;
            // Assigns a new array on each access. Record equality compares reference-typed members
            // by reference, so two separate reads of Default compare as not equal.
            newObj.SupportedCultureNames = ["en", "de", "en-US"];
            newObj.AuthorizationOptions = null;
            newObj.AuthorizationPolicies = null;
            // Sets a storage section name even though both Azure storage client flags below are
            // false. The name only matters if a caller turns one of those flags on.
            newObj.AzureStorageConfigurationSectionName = "AzureStorage";
            newObj.CookiePolicyOptions = null;
            newObj.FinalizeCallback = null;
            newObj.IncludeAzureQueueServiceClient = false;
            newObj.IncludeAzureBlobServiceClient = false;
            newObj.IncludeApplicationInsights = false;
            newObj.IncludeUwRadzen = false;
            newObj.IncludeUwRazor = false;
            newObj.IncludeViewModels = false;
            // Goes with IncludeMicrosoftIdentityWebApp being true above. It names the
            // configuration section to read identity settings from.
            newObj.MicrosoftIdentityConfigurationSectionName = "AzureAd";
            newObj.ScopedServices = null;
            newObj.SingletonServices = null;
            newObj.SqlServerDbContexts = null;
            newObj.TransientServices = null;
            newObj.ViewModelMarkerType = null;
            return newObj;
        }
    }

    /// <summary>
    /// A minimal starting point for UI-only consumers that only need the lowest common denominator
    /// Blazor services (Antiforgery) plus cookie options.
    /// </summary>
    public static ServiceCollectionOptions Minimal
    {
        // Also returns a new instance each time. Unlike Default, it leaves both configuration
        // section names and the culture list null.
        get
        {
            ServiceCollectionOptions newObj = new ServiceCollectionOptions();
            newObj.AuthorizationOptions = null;
            newObj.AuthorizationPolicies = null;
            newObj.AzureStorageConfigurationSectionName = null;
            newObj.CookiePolicyOptions = null;
            newObj.FinalizeCallback = null;
            newObj.IncludeAntiforgery = true;
            newObj.IncludeAzureQueueServiceClient = false;
            newObj.IncludeAzureBlobServiceClient = false;
            newObj.IncludeApplicationInsights = false;
            newObj.IncludeCookieOptions = true;
            newObj.IncludeHttpClient = false;
            newObj.IncludeHttpContextAccessor = false;
            newObj.IncludeLocalization = false;
            newObj.SupportedCultureNames = null;
            // With this flag false, both IncludesAuthentication and IncludesAuthorization also
            // read false for Minimal.
            newObj.IncludeMicrosoftIdentityWebApp = false;
            newObj.IncludeUwRadzen = false;
            newObj.IncludeUwRazor = false;
            newObj.IncludeViewModels = false;
            newObj.MicrosoftIdentityConfigurationSectionName = null;
            newObj.ScopedServices = null;
            newObj.SingletonServices = null;
            newObj.SqlServerDbContexts = null;
            newObj.TransientServices = null;
            newObj.ViewModelMarkerType = null;
            return newObj;
        }
    }
}
