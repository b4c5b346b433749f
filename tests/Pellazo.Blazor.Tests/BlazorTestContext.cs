using Microsoft.Extensions.Configuration;
using Pellazo.Blazor.Extensions.Common;

namespace Pellazo.Blazor.Tests;

/// <summary>
/// A bUnit context with the library's services registered the way an application registers them.
/// </summary>
public abstract class BlazorTestContext : BunitContext
{
    protected BlazorTestContext(IDictionary<string, string?>? settings = null)
    {
        // Loose mode returns default results for JS interop calls that have no setup, so
        // components that call JS still render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        // With no settings the configuration is empty, and the services fall back to their
        // defaults.
        IConfiguration configuration = new ConfigurationBuilder().AddInMemoryCollection(settings ?? new Dictionary<string, string?>()).Build();
        Services.AddUwRazor(configuration);
        Services.AddUwRadzen(configuration);
    }
}
