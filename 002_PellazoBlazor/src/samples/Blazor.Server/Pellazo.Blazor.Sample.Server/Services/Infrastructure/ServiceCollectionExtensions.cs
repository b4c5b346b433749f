using Azure.Identity;
using Azure.Monitor.OpenTelemetry.AspNetCore;
using Azure.Storage.Blobs;
using Azure.Storage.Queues;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components.Server;
using Microsoft.AspNetCore.CookiePolicy;
using Microsoft.AspNetCore.Localization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Microsoft.Identity.Web;
using Pellazo.Blazor.Extensions.Common;
using Pellazo.Blazor.Models.Authentication;
using Pellazo.Blazor.Models.Infrastructure;
using Pellazo.Common.Factories;
using Microsoft.AspNetCore.Components.Endpoints;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.EntityFrameworkCore;
using OpenTelemetry.Logs;
using OpenTelemetry.Metrics;
using OpenTelemetry.Trace;

namespace Pellazo.Blazor.Services.Infrastructure;

/// <summary>
/// Provides extension methods for <see cref="IServiceCollection"/> to customize the infrastructure of a sample application.
/// </summary>
/// <remarks>
/// This class includes methods for configuring various aspects of the application's infrastructure, such as
/// localization, cookie policies, authentication, Azure client configuration, and authorization. It is intended to be
/// used during the application's startup configuration to set up required services and middleware.
/// </remarks>
[System.Runtime.Versioning.UnsupportedOSPlatform("browser")]
public static class ServiceCollectionExtensions
{
    #region Constants

    /// <summary>
    /// Used both for the cookie's ExpireTimeSpan and for the ExpiresUtc stamped on sign-in, so the
    /// two always agree.
    /// </summary>
    private const int AuthenticationCookieValidityDays = 30;

    #endregion

    #region Fields

    /// <summary>
    /// Static, so it is shared by every service collection in the process. It lets the Blob and
    /// Queue registrations share one options binding.
    /// </summary>
    private static bool _azureStorageSettingsBound;
    #endregion
    #region Methods

    /// <summary>
    /// Adds and configures the application's infrastructure services based on the specified options.
    /// </summary>
    /// <param name="services">The service collection to which the infrastructure services will be added.</param>
    /// <param name="options">The configuration options that determine which infrastructure components to include and how to configure them.</param>
    /// <returns>The updated service collection containing the configured infrastructure services.</returns>
    internal static IServiceCollection AddAppInfrastructure(this IServiceCollection services, ServiceCollectionOptions options)
    {
        #region Localization

        if (options.IncludeLocalization)
        {
            AddAndConfigureLocalization(services, options);
        }

        #endregion

        #region Cookies

        if (options.IncludeCookieOptions)
        {
            services.ConfigureCookieOptions(options.CookiePolicyOptions);
        }

        #endregion

        #region Microsoft Identity Web App

        if (options.IncludeMicrosoftIdentityWebApp)
        {
            AddAndConfigureMicrosoftIdentityWebApp(services, options);
        }

        #endregion

        #region Azure Clients

        if (options.IncludeAzureBlobServiceClient)
        {
            AddAzureBlobServiceClient(services, options);
        }

        if (options.IncludeAzureQueueServiceClient)
        {
            AddAzureQueueServiceClient(services, options);
        }

        #endregion

        #region Authorization

        if (options.IncludesAuthorization)
        {
            AddAndConfigureAuthorization(services, options);
        }

        #endregion

        #region Uw Services

        if (options.IncludeUwRazor)
        {
            services.AddUwRazor(options);
        }

        if (options.IncludeUwRadzen)
        {
            services.AddUwRadzen(options);
        }

        if (options.IncludeViewModels)
        {
            services.AddViewModels(options);
        }

        #endregion

        // Razor components and DbContexts are registered whatever the Include flags say.
        services.AddRazorServicesAndComponents(options);

        services.AddDbContexts(options);

        // Lifetime groups are added singleton, then scoped, then transient. With plain Add, a
        // service registered twice resolves to the later registration.
        services.AddSingletonServices(options)
                .AddScopedServices(options)
                .AddTransientServices(options);

        // Runs last, so the callback sees, and can replace, every registration made above.
        options.FinalizeCallback?.Invoke(services, options.Configuration, options);

        return services;
    }

    /// <summary>
    /// Configures localization services and supported cultures for the application.
    /// </summary>
    /// <remarks>If no supported cultures are specified in the provided options, only localization services
    /// are added and configuration of supported cultures is skipped. The default culture is set to the first culture
    /// in the supported cultures list.</remarks>
    /// <param name="services">The service collection to which localization services are added.</param>
    /// <param name="options">The service collection options containing supported culture names and configuration settings. Cannot be null.</param>
    private static void AddAndConfigureLocalization(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // Localization services are added even when no cultures are listed. The request
        // localization options then keep their defaults.
        services.AddLocalization();

        if (options.SupportedCultureNames is null
            || !options.SupportedCultureNames.Any())
        {
            return;
        }

        // CultureInfo throws CultureNotFoundException for a name the platform does not know, so a
        // bad name fails at startup. The listed order is kept.
        var supportedCultures = options.SupportedCultureNames
                                       .Select(n => new System.Globalization.CultureInfo(n))
                                       .ToArray();

        services.Configure<RequestLocalizationOptions>(a =>
        {
            // The first listed name becomes the default. For example, with de-DE, en-US the
            // default is de-DE.
            a.DefaultRequestCulture = new RequestCulture(supportedCultures[0]);
            a.SupportedCultures = supportedCultures;
            a.SupportedUICultures = supportedCultures;
        });
    }

    /// <summary>
    /// Configures cookie consent and security policies for the application.
    /// </summary>
    /// <remarks>If no options are provided, default cookie policy settings are applied, including
    /// always-secure and HTTP-only cookies with SameSite mode unspecified. When custom options are provided, their
    /// values are used to configure the application's cookie policy. Calling this method is typically required for
    /// cookie-based authentication and to comply with cookie consent requirements in many jurisdictions.</remarks>
    /// <param name="services">The service collection to which the cookie policy configuration will be added.</param>
    /// <param name="options">The options to use for configuring the cookie policy. If null, default cookie policy settings are applied.</param>
    private static void ConfigureCookieOptions(this IServiceCollection services, CookiePolicyOptions? options)
    {
        // Used only when the caller passes null: consent is required for every request, and
        // HttpOnly and Secure are forced on all cookies.
        options ??= new CookiePolicyOptions()
        {
            CheckConsentNeeded = _ => true,
            HttpOnly = HttpOnlyPolicy.Always,
            MinimumSameSitePolicy = Microsoft.AspNetCore.Http.SameSiteMode.Unspecified,
            Secure = Microsoft.AspNetCore.Http.CookieSecurePolicy.Always,
        };

        // This also changes the caller's options object. An essential consent cookie is written
        // before consent is given, which it needs to be in order to record that consent.
        options.ConsentCookie.IsEssential = true;

        // Only these properties are carried over. Other members of the passed options, such as
        // OnAppendCookie or OnDeleteCookie, are not copied.
        services.Configure<CookiePolicyOptions>(o =>
        {
            o.CheckConsentNeeded = options.CheckConsentNeeded;
            o.HttpOnly = options.HttpOnly;
            o.MinimumSameSitePolicy = options.MinimumSameSitePolicy;
            o.Secure = options.Secure;
            o.ConsentCookie.Name = options.ConsentCookie.Name;
            o.ConsentCookie.Domain = options.ConsentCookie.Domain;
            o.ConsentCookie.Path = options.ConsentCookie.Path;
            o.ConsentCookie.IsEssential = options.ConsentCookie.IsEssential;
            o.ConsentCookie.Expiration = options.ConsentCookie.Expiration;
        });
    }

    /// <summary>
    /// Adds and configures authentication services for the application using Microsoft Identity Web App
    /// authentication, including cookie and OpenID Connect handlers.
    /// </summary>
    /// <remarks>This method sets up authentication and cascading authentication state services, configures
    /// OpenID Connect and cookie authentication schemes, and enables token acquisition for downstream APIs. The
    /// configuration source must be provided in the options parameter. This method is typically called during
    /// application startup to ensure all required authentication services are properly registered.</remarks>
    /// <param name="services">The service collection to which the authentication services will be added.</param>
    /// <param name="options">The configuration options for Microsoft Identity Web App authentication. Must include a valid configuration source.</param>
    /// <exception cref="InvalidOperationException">Thrown if options.Configuration is null.</exception>
    private static void AddAndConfigureMicrosoftIdentityWebApp(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // Checked before anything is registered, so a missing configuration leaves the collection
        // unchanged.
        if (options.Configuration is null)
        {
            throw new InvalidOperationException("Configuration is required to add Microsoft Identity Web App authentication.");
        }

        // Lets components receive the authentication state as a cascading parameter.
        services.AddCascadingAuthenticationState();

        // OpenID Connect is the default scheme, so a challenge for an anonymous user redirects to
        // the identity provider.
        services.AddAuthentication(defaultScheme: OpenIdConnectDefaults.AuthenticationScheme)
                .AddMicrosoftIdentityWebApp(o =>
                {
                    // The section name falls back to "AzureAd" when none is given.
                    options.Configuration.Bind(options.MicrosoftIdentityConfigurationSectionName ?? "AzureAd", o);

                    // Without this, the handler maps short JWT claim names to long URI claim
                    // types, and the "name" claim type below would not match.
                    o.MapInboundClaims = false;
                    o.TokenValidationParameters.NameClaimType = "name";

                    // A challenge that did not come from the sign-in endpoints (an authorization challenge) returns through Validate too.
                    o.Events.OnRedirectToIdentityProvider = context =>
                    {
                        // Built with default values. Route settings passed to the endpoint mapping
                        // are not used here.
                        var endpoints = new AuthenticationEndpointRouteBuilderOptions();
                        // The case-insensitive check keeps a URI from being wrapped twice. A null
                        // RedirectUri also fails the check and is passed to
                        // GetValidateRedirectUri.
                        if (context.Properties.RedirectUri?.StartsWith(endpoints.ValidateRoute, StringComparison.OrdinalIgnoreCase) != true)
                        {
                            context.Properties.RedirectUri = endpoints.GetValidateRedirectUri(context.Properties.RedirectUri);
                        }

                        return Task.CompletedTask;
                    };
                })
                .EnableTokenAcquisitionToCallDownstreamApi()
                .AddInMemoryTokenCaches();

        #region Cookie Policy

        // Targets the cookie scheme registered alongside OpenID Connect under the default cookie
        // scheme name.
        services.Configure<CookieAuthenticationOptions>(CookieAuthenticationDefaults.AuthenticationScheme, a =>
        {
            a.ExpireTimeSpan = TimeSpan.FromDays(AuthenticationCookieValidityDays);
            // With sliding expiration, the cookie is reissued on a request once more than half of
            // the 30 days have passed.
            a.SlidingExpiration = true;

            a.Events.OnSigningIn = context =>
            {
                // Persistent, so the cookie outlives the browser session. ExpiresUtc gives it the
                // same 30 days as ExpireTimeSpan.
                context.Properties.IsPersistent = true;
                context.Properties.ExpiresUtc = DateTimeOffset.UtcNow.AddDays(AuthenticationCookieValidityDays);
                return Task.CompletedTask;
            };
        });

        #endregion

        // Scoped: one instance per request or per Blazor circuit.
        services.AddScoped<CurrentUserService>();
    }

    /// <summary>
    /// Registers an Azure Blob Service client as a singleton service in the provided service collection.
    /// </summary>
    /// <remarks>The method binds the Azure Storage settings from the configuration if not already bound and
    /// authenticates the client with a client secret credential built from those settings. This method must be called
    /// before accessing the registered BlobServiceClient service.</remarks>
    /// <param name="services">The service collection to which the Azure Blob Service client will be added.</param>
    /// <param name="options">The configuration options used to initialize the Azure Storage settings.</param>
    private static void AddAzureBlobServiceClient(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // Binding runs only once, even when both Blob and Queue clients are requested.
        services.BindAzureStorageSettings(options);

        // The factory runs on first resolution. The settings and the credential come from the
        // bound options at that point, not at registration.
        services.AddSingleton(sp =>
        {
            // Create the ClientSecretCredential.
            var credentials = BuildAzureStorageClientSecretCredential(sp, out var settings);

            // Create and return the BlobServiceClient.
            return new BlobServiceClient(settings.AccountUri, credentials, null);
        });
    }

    /// <summary>
    /// Registers and configures an Azure Queue Service client as a singleton service in the provided service
    /// collection.
    /// </summary>
    /// <param name="services">The service collection to which the Azure Queue Service client will be added.</param>
    /// <param name="options">The options that determine how the Azure Queue Service client is initialized and configured.</param>
    private static void AddAzureQueueServiceClient(this IServiceCollection services, ServiceCollectionOptions options)
    {
        services.BindAzureStorageSettings(options);

        services.AddSingleton(sp =>
        {
            // Create the ClientSecretCredential.
            var credentials = BuildAzureStorageClientSecretCredential(sp, out var settings);

            // Create and return the QueueClient with credentials.
            var queueUri = new Uri($"{settings.AccountUri.Scheme}://{settings.AccountUri.Host.Replace(".blob.", ".queue.")}/{settings.Queue}");
            // The service version is pinned. Messages are Base64-encoded on send and decoded on
            // receive, so other producers and consumers of this queue must use the same encoding.
            var queueClientOptions = new QueueClientOptions(QueueClientOptions.ServiceVersion.V2025_07_05)
            {
                MessageEncoding = QueueMessageEncoding.Base64
            };

            return new QueueClient(queueUri, credentials, queueClientOptions);
        });
    }

    /// <summary>
    /// Adds and configures authorization policy services for the application based on the specified options.
    /// </summary>
    /// <remarks>If <paramref name="options"/> contains an authorization options instance, those values are used to configure
    /// authorization. If policies are specified, they are registered individually. If neither is provided, default
    /// authorization services are added.</remarks>
    /// <param name="services">The IServiceCollection to which the authorization services will be added.</param>
    /// <param name="options">Configuration options that determine how authorization policies are registered. May specify authorization
    /// options instance or individual policies.</param>
    private static void AddAndConfigureAuthorization(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // DefaultPolicy, FallbackPolicy and InvokeHandlersAfterFailure are copied. Policies
        // already held by that AuthorizationOptions instance are not.
        if (options.AuthorizationOptions is not null)
        {
            services.AddAuthorization(o =>
            {
                o.DefaultPolicy = options.AuthorizationOptions.DefaultPolicy;
                o.FallbackPolicy = options.AuthorizationOptions.FallbackPolicy;
                o.InvokeHandlersAfterFailure = options.AuthorizationOptions.InvokeHandlersAfterFailure;
            });
        }

        // Each key becomes a policy name and its value the policy registered under it.
        if (options.AuthorizationPolicies is not null)
        {
            var authorizationBuilder = services.AddAuthorizationBuilder();

            foreach (var policy in options.AuthorizationPolicies)
            {
                authorizationBuilder.AddPolicy(policy.Key, policy.Value);
            }
        }
        else
        {
            // Runs whenever no policies are given, even if the block above already added
            // authorization.
            services.AddAuthorization();
        }
    }

    /// <summary>
    /// Registers Razor Components and interactive server-side Blazor components with the provided service collection,
    /// applying configuration based on the supplied options.
    /// </summary>
    /// <remarks>If <paramref name="options"/> indicates that Application Insights is enabled, the method also registers
    /// Application Insights services. HTTP client, HTTP context accessor and antiforgery services are added as
    /// specified by the options. This method is typically called as part of application startup configuration to
    /// ensure Blazor Server components are available for use.</remarks>
    /// <param name="services">The service collection to which Razor Components and related services will be added.</param>
    /// <param name="options">The options that determine which optional services, such as Application Insights, are included.</param>
    private static void AddRazorServicesAndComponents(this IServiceCollection services, ServiceCollectionOptions options)
    {
        if (options.IncludeApplicationInsights)
        {
            services.AddApplicationInsights();
        }

        if (options.IncludeHttpClient)
        {
            services.AddHttpClient();
        }

        if (options.IncludeHttpContextAccessor)
        {
            services.AddHttpContextAccessor();
        }

        if (options.IncludeAntiforgery)
        {
            services.AddAntiforgery();
        }

        // Always registered, because the pipeline maps Razor components unconditionally.
        services.AddRazorComponents()
                .AddInteractiveServerComponents();
    }

    /// <summary>
    /// Registers the specified DbContext types in the service collection using the connection strings provided in the
    /// service collection options.
    /// </summary>
    /// <remarks>Each DbContext type specified in the options is registered as scoped within the service
    /// collection. The connection string for each context must be present in the configuration; otherwise, an exception
    /// is thrown.</remarks>
    /// <param name="services">The service collection to which the DbContext types will be added.</param>
    /// <param name="options">The options containing DbContext types and their corresponding connection string names. Only types derived
    /// from DbContext are supported.</param>
    /// <exception cref="InvalidOperationException">Thrown if a specified type is not assignable from DbContext or if a required connection string is not found in the
    /// configuration.</exception>
    private static void AddDbContexts(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // With no contexts listed, Configuration is not required.
        if (options.SqlServerDbContexts is null
            || !options.SqlServerDbContexts.Any())
        {
            return;
        }

        if (options.Configuration is null)
        {
            throw new InvalidOperationException("Configuration is required to add Db Contexts.");
        }

        var dbContextBaseType = typeof(DbContext);

        var efType = typeof(EntityFrameworkServiceCollectionExtensions);

        // Reflection is needed because each context type is known only at runtime. This matches
        // AddDbContext<T>(services, optionsAction, contextLifetime, optionsLifetime). Single
        // throws unless exactly one overload matches, and the lookup is skipped when no descriptor
        // needs it.
        var addDbContextStandardMethod = !options.SqlServerDbContexts.Any(e => !e.UseDbContextFactory)
                                                 ? null
                                                 : efType.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                                                         .Single(m => m.Name == nameof(EntityFrameworkServiceCollectionExtensions.AddDbContext) &&
                                                                      m.IsGenericMethodDefinition &&
                                                                      m.GetGenericArguments().Length == 1 &&
                                                                      m.GetParameters().Length == 4 &&
                                                                      m.GetParameters()[0].ParameterType == typeof(IServiceCollection) &&
                                                                      m.GetParameters()[1].ParameterType == typeof(Action<DbContextOptionsBuilder>) &&
                                                                      m.GetParameters()[2].ParameterType == typeof(ServiceLifetime) &&
                                                                      m.GetParameters()[3].ParameterType == typeof(ServiceLifetime));

        // Matches AddDbContextFactory<T>(services, optionsAction, lifetime). It is looked up only
        // when at least one descriptor uses a factory.
        var addDbContextFactoryMethod = !options.SqlServerDbContexts.Any(e => e.UseDbContextFactory)
                                                ? null
                                                : efType.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                                                        .Single(m => m.Name == nameof(EntityFrameworkServiceCollectionExtensions.AddDbContextFactory) &&
                                                                     m.IsGenericMethodDefinition &&
                                                                     m.GetGenericArguments().Length == 1 &&
                                                                     m.GetParameters().Length == 3 &&
                                                                     m.GetParameters()[0].ParameterType == typeof(IServiceCollection) &&
                                                                     m.GetParameters()[1].ParameterType == typeof(Action<DbContextOptionsBuilder>) &&
                                                                     m.GetParameters()[2].ParameterType == typeof(ServiceLifetime));

        foreach (var descriptor in options.SqlServerDbContexts)
        {
            var type = descriptor.DbContextType;
            var name = descriptor.ConnectionStringName;
            var useDbContextFactory = descriptor.UseDbContextFactory;

            // Checked first, because MakeGenericMethod throws a less clear ArgumentException for a
            // type that breaks the DbContext constraint.
            if (!dbContextBaseType.IsAssignableFrom(type))
            {
                throw new InvalidOperationException($"Type {type.FullName} is not a DbContext.");
            }

            // A missing connection string fails at startup rather than on the first query.
            var connectionString = options.Configuration.GetConnectionString(name)
                                ?? throw new InvalidOperationException($"Connection string '{name}' was not found.");

            // Each iteration captures its own connectionString, so every context keeps its own
            // database.
            Action<DbContextOptionsBuilder> dbContextOptionsAction = builder => builder.UseSqlServer(connectionString);

            if (useDbContextFactory)
            {
                // Scoped rather than the default singleton factory lifetime. Invoke wraps any
                // exception thrown inside in a TargetInvocationException.
                addDbContextFactoryMethod!.MakeGenericMethod(type)
                    .Invoke(null, [services, dbContextOptionsAction, ServiceLifetime.Scoped]);
            }
            else
            {
                // Both the context and its options are scoped, one per request or circuit.
                addDbContextStandardMethod!.MakeGenericMethod(type)
                    .Invoke(null, [services, dbContextOptionsAction, ServiceLifetime.Scoped, ServiceLifetime.Scoped]);
            }
        }
    }

    /// <summary>
    /// Adds services with singleton lifetime to the specified service collection using the provided options.
    /// </summary>
    /// <param name="services">The service collection to which singleton services will be added.</param>
    /// <param name="options">The service collection options that contain the configuration and metadata for such services.</param>
    /// <returns>The same <see cref="IServiceCollection"/> instance with the singleton services added.</returns>
    private static IServiceCollection AddSingletonServices(this IServiceCollection services, ServiceCollectionOptions options) =>
        services.AddServices(ServiceLifetime.Singleton, options.SingletonServices);

    /// <summary>
    /// Registers services for application startup or configuration operations with a scoped lifetime.
    /// </summary>
    /// <param name="services">The service collection to which scoped services will be added.</param>
    /// <param name="options">The service collection options that contain the configuration and metadata required for such services.</param>
    /// <returns>An <see cref="IServiceCollection"/> instance with scoped services added.</returns>
    private static IServiceCollection AddScopedServices(this IServiceCollection services, ServiceCollectionOptions options) =>
        services.AddServices(ServiceLifetime.Scoped, options.ScopedServices);

    /// <summary>
    /// Registers services for transient lifetime using the configuration provided in the service collection options.
    /// </summary>
    /// <param name="services">The service collection to which transient services will be added.</param>
    /// <param name="options">The service collection options that define which services to register as transient.</param>
    /// <returns>An updated service collection with the configured transient services.</returns>
    private static IServiceCollection AddTransientServices(this IServiceCollection services, ServiceCollectionOptions options) =>
        services.AddServices(ServiceLifetime.Transient, options.TransientServices);

    /// <summary>
    /// Registers services in the specified service collection using the provided lifetime and service types.
    /// </summary>
    /// <param name="services">The service collection to which services will be added.</param>
    /// <param name="lifetime">The lifetime to associate with each registered service.</param>
    /// <param name="registrations">The registrations for providing definitions for the services to add.</param>
    /// <returns>An IServiceCollection instance with the registered services.</returns>
    private static IServiceCollection AddServices(this IServiceCollection services,
                                                  ServiceLifetime lifetime,
                                                  IEnumerable<ServiceRegistration>? registrations)
    {
        // A null list adds nothing.
        if (registrations is null)
        {
            return services;
        }

        foreach (var registration in registrations)
        {
            // Added without TryAdd. Duplicates stay as separate registrations, and resolving a
            // single service returns the last one.
            var serviceDescriptor = new ServiceDescriptor(registration.ServiceType, registration.ImplementationType, lifetime);

            services.Add(serviceDescriptor);
        }

        return services;
    }

    /// <summary>
    /// Adds Application Insights telemetry services to the specified service collection.
    /// </summary>
    /// <param name="services">The service collection to which Application Insights telemetry services will be added.</param>
    /// <returns>The same IServiceCollection instance, allowing for method chaining.</returns>
    public static IServiceCollection AddApplicationInsights(this IServiceCollection services)
    {
        // Sends OpenTelemetry traces, metrics and logs to Azure Monitor.
        services.AddOpenTelemetry().UseAzureMonitor();

        return services;
    }

    /// <summary>
    /// Adds Uw Razor services to the specified service collection using the provided configuration.
    /// </summary>
    /// <remarks>This method registers Uw Razor services with the application's dependency injection
    /// container. It must be called during application startup configuration.</remarks>
    /// <param name="services">The service collection to which Uw Razor services will be added.</param>
    /// <param name="options">The configuration options containing application settings required to configure Uw Razor services. This
    /// parameter must include a valid configuration instance.</param>
    /// <returns>The same service collection instance with Uw Razor services registered, to support method chaining.</returns>
    /// <exception cref="InvalidOperationException">Thrown if the configuration instance in the options parameter is null.</exception>
    private static IServiceCollection AddUwRazor(this IServiceCollection services, ServiceCollectionOptions options)
    {
        if (options.Configuration is null)
        {
            throw new InvalidOperationException($"Configuration is required to add Pellazo.Blazor.");
        }

        // Calls the IConfiguration overload, not this method.
        services.AddUwRazor(options.Configuration);

        return services;
    }

    /// <summary>
    /// Adds UW Radzen services to the specified service collection using the provided configuration.
    /// </summary>
    /// <remarks>This method registers services required for UW Radzen functionality. It must be called
    /// during application startup configuration to ensure proper integration of Radzen components.</remarks>
    /// <param name="services">The service collection to which UW Radzen services will be added.</param>
    /// <param name="options">Configuration options used to initialize the UW Radzen services. Must include a valid configuration
    /// instance.</param>
    /// <returns>The same service collection instance with UW Radzen services registered.</returns>
    /// <exception cref="InvalidOperationException">Thrown if the configuration instance in the options parameter is null.</exception>
    private static IServiceCollection AddUwRadzen(this IServiceCollection services, ServiceCollectionOptions options)
    {
        if (options.Configuration is null)
        {
            throw new InvalidOperationException($"Configuration is required to add Pellazo.Blazor.");
        }

        // Calls the IConfiguration overload, not this method.
        services.AddUwRadzen(options.Configuration);

        return services;
    }

    /// <summary>
    /// Registers all view model services from the assembly containing the marker type defined in the service
    /// collection options.
    /// </summary>
    /// <param name="services">The service collection to which view model services will be added.</param>
    /// <param name="options">The service collection options containing configuration details for service registration.</param>
    /// <returns>The same <see cref="IServiceCollection"/> instance with view model services registered.</returns>
    private static IServiceCollection AddViewModels(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // Without a marker type, no assembly is scanned.
        if (options.ViewModelMarkerType is null)
        {
            return services;
        }
        
        return services.AddViewModels(options.ViewModelMarkerType);
    }

    /// <summary>
    /// Registers all view model services from the assembly containing the specified marker type.
    /// </summary>
    /// <typeparam name="TViewModelMarker">The marker type associated with the view models to be registered. The assembly containing this type
    /// will be scanned for all view models to register.</typeparam>
    /// <param name="services">The service collection to which the view models will be added.</param>
    /// <returns>A reference to the same IServiceCollection instance, allowing for method chaining.</returns>
    public static IServiceCollection AddViewModels<TViewModelMarker>(this IServiceCollection services)
    {
        return services.AddViewModels(typeof(TViewModelMarker));
    }

    /// <summary>
    /// Registers all view model services from the assembly containing the specified marker type in the provided
    /// service collection.
    /// </summary>
    /// <remarks>This method is typically used to simplify registration of view model services by scanning
    /// the assembly containing the specified marker type. All non-abstract types with names ending in "ViewModel" are
    /// registered with a scoped lifetime.</remarks>
    /// <param name="services">The service collection to which the view model services will be added.</param>
    /// <param name="viewModelMarkerType">A type marker representing the assembly and namespace from which view models will be discovered and
    /// registered.</param>
    /// <returns>An updated IServiceCollection instance containing the registered view model services.</returns>
    public static IServiceCollection AddViewModels(this IServiceCollection services, Type viewModelMarkerType)
    {
        var assembly = viewModelMarkerType.Assembly;
        // A marker in the global namespace has no namespace to scan, so this throws.
        var viewModelsNamespace = viewModelMarkerType.Namespace ?? throw Exceptions.ViewModelNamespaceResolutionFailed;

        // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot be
        // loaded. The name test is case-sensitive, and NotMapped types are skipped. The "." suffix
        // keeps sibling namespaces out: a marker in App.ViewModels includes App.ViewModels.Admin
        // but not App.ViewModelsOld.
        var viewModelTypes = assembly.GetTypes()
                                     .Where(t => t != null
                                              && t.IsClass
                                              && !t.IsAbstract
                                              && !Attribute.IsDefined(t, typeof(System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute))
                                              && t.Name.EndsWith("ViewModel", StringComparison.Ordinal)
                                              && t.Namespace is not null
                                              && (t.Namespace.Equals(viewModelsNamespace, StringComparison.Ordinal) ||
                                                  t.Namespace.StartsWith(viewModelsNamespace + ".", StringComparison.Ordinal)))
                                     .ToArray();

        foreach (var viewModelType in viewModelTypes)
        {
            // Each view model is registered as its own type with scoped lifetime, one per request
            // or circuit.
            services.Add(new ServiceDescriptor(viewModelType, viewModelType, ServiceLifetime.Scoped));
        }

        return services;
    }

    /// <summary>
    /// Binds Azure Storage configuration settings from the specified configuration section to the service collection.
    /// </summary>
    /// <remarks>This method should be called before any components that depend on the bound Azure Storage
    /// settings. It ensures that configuration changes to the specified section are reflected in the application when
    /// using options monitoring.</remarks>
    /// <param name="services">The service collection to which the configuration binding will be added.</param>
    /// <param name="options">The configuration options that specify the section name and configuration source for Azure Storage settings.</param>
    /// <exception cref="InvalidOperationException">Thrown if the configuration is not provided in the options parameter.</exception>
    private static void BindAzureStorageSettings(this IServiceCollection services, ServiceCollectionOptions options)
    {
        // Once the flag is set, later calls skip both the checks and the binding.
        if (_azureStorageSettingsBound)
        {
            return;
        }

        // A null section name throws ArgumentNullException before the configuration check runs.
        ArgumentNullException.ThrowIfNull(options.AzureStorageConfigurationSectionName);

        if (options.Configuration is null)
        {
            throw new InvalidOperationException("Configuration is required to add any Azure Storage Client.");
        }

        // Binds the unnamed options instance that IOptions<AzureStorageSettings> returns.
        services.AddOptions<AzureStorageSettings>()
                .Bind(options.Configuration.GetSection(options.AzureStorageConfigurationSectionName));

        // Set only after binding succeeds, so a throw above leaves the flag clear.
        _azureStorageSettingsBound = true;
    }

    /// <summary>
    /// Creates a new instance of <see cref="ClientSecretCredential"/> using the Azure storage settings resolved from
    /// the specified service provider.
    /// </summary>
    /// <remarks>The method retrieves the required Azure storage settings from the provided service provider
    /// and uses them to construct a client secret credential. Ensure that the service provider has the necessary
    /// configuration and dependency injection setup for Azure storage services.</remarks>
    /// <param name="serviceProvider">The service provider used to resolve the Azure storage settings required to build the credential. Cannot be
    /// null.</param>
    /// <param name="settings">When this method returns, contains the <see cref="AzureStorageSettings"/> instance used to create the
    /// credential.</param>
    /// <returns>A <see cref="ClientSecretCredential"/> configured with the tenant ID, client ID, and client secret from the
    /// resolved Azure storage settings.</returns>
    private static ClientSecretCredential BuildAzureStorageClientSecretCredential(IServiceProvider serviceProvider,
                                                                                  out AzureStorageSettings settings)
    {
        // IOptions caches its value after the first read.
        settings = serviceProvider.GetRequiredService<IOptions<AzureStorageSettings>>().Value;

        return new ClientSecretCredential(settings.TenantId, settings.ClientId, settings.ClientSecret);
    }
    #endregion
}
