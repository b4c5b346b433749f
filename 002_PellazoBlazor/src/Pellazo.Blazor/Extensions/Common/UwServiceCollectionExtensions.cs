using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Radzen;
using Pellazo.Blazor.Icons;
using Pellazo.Blazor.Models.Common;
using Pellazo.Blazor.Models.Radzen.Settings;
using Pellazo.Blazor.Services.Radzen;

namespace Pellazo.Blazor.Extensions.Common;

/// <summary>
/// Extension methods for <see cref="IServiceCollection"/>.
/// </summary>
public static class UwServiceCollectionExtensions
{
    /// <summary>
    /// The section name in configuration for UW settings.
    /// </summary>
    private const string UwOptionsSectionName = "UwOptions";

    /// <summary>
    /// The section name in configuration for Radzen settings.
    /// </summary>
    private const string RzSettingsSectionName = "RzSettings";

    /// <summary>
    /// Registers Pellazo.Blazor options and optionally binds configuration.
    /// </summary>
    /// <param name="services">The <see cref="IServiceCollection"/> to add services to.</param>
    /// <param name="configuration">The <see cref="IConfiguration"/> to read options from.</param>
    /// <param name="configure">An optional delegate to configure additional options.</param>
    /// <returns>The <see cref="IServiceCollection"/> for chaining.</returns>
    public static IServiceCollection AddUwRazor(
        this IServiceCollection services,
        IConfiguration configuration,
        Action<UwOptions>? configure = null)
    {
        // Create default UwOptions
        UwOptions defaults = new();

        // Bind from configuration if section exists (applied first)
        IConfigurationSection section = configuration.GetSection(UwOptionsSectionName);
        // With no section, defaults keep their constructor values. Bind only overwrites keys
        // present in the section.
        if (section.Exists())
        {
            section.Bind(defaults);
        }

        // Allow code-based configuration to override (applied second, takes precedence)
        configure?.Invoke(defaults);

        // Register as singleton
        services.AddSingleton(defaults);

        return services;
    }

    /// <summary>
    /// Registers Pellazo.Blazor default services and Radzen Blazor with dynamic configuration.
    /// </summary>
    /// <param name="services">The <see cref="IServiceCollection"/> to add services to.</param>
    /// <param name="configuration">The <see cref="IConfiguration"/> to read settings from.</param>
    /// <returns>The <see cref="IServiceCollection"/> for chaining.</returns>
    public static IServiceCollection AddUwRadzen(
        this IServiceCollection services,
        IConfiguration configuration)
    {
        // Create default RzSettings
        RzSettings defaults = new();

        // Bind from configuration if section exists
        IConfigurationSection section = configuration.GetSection(RzSettingsSectionName);
        // Only the defaults object is bound here. Each scope later receives its own RzSettings
        // built from it.
        if (section.Exists())
        {
            section.Bind(defaults);
        }

        // Register Radzen Blazor services
        services.AddRadzenComponents();

        // Register Pellazo.Blazor services
        services.AddScoped<RzAlertService>();

        //
        // Register RzSettings as scoped (one per user session) with all default settings
        //
        services.AddScoped(_ => new RzSettings(defaults));

        //
        // Register the nested settings classes as Scoped that share the same instance
        //
        services.AddScoped(sp => sp.GetRequiredService<RzSettings>().FormFields);
        // Like FormFields, Icons and Stacks are resolved from the RzSettings of the current scope.
        // Injecting one gives whatever that scope's RzSettings holds, not a separate registration.
        services.AddScoped(sp => sp.GetRequiredService<RzSettings>().Icons);
        services.AddScoped(sp => sp.GetRequiredService<RzSettings>().Stacks);

        //
        // Dynamically register the icon set implementation
        //
        Type iconSetType = Type.GetType(defaults.Icons.ImplementingType)
            ?? throw new Exception($"'{defaults.Icons.ImplementingType}' is not a valid type name.");
        // The icon type is chosen once at startup from the bound defaults, so later per-scope
        // changes to RzSettings do not affect it. Type.GetType needs an assembly-qualified name
        // for types outside this assembly and the core library. An unknown name throws above,
        // after the earlier services are already registered.
        services.AddScoped(typeof(IIconSet), iconSetType);

        //
        // Return the services collection
        //
        return services;
    }
}
