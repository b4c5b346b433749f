/*
 * Builds a ready-to-run WebApplication in one call: it creates the builder, registers services
 * through AddAppInfrastructure, builds the app, then adds middleware and endpoints through
 * UseAppInfrastructure with TRootComponent as the root. Both option objects are changed in place
 * to carry the builder's configuration.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Pellazo.Blazor.Models.Infrastructure;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.CookiePolicy;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Pellazo.Blazor.Models.Authentication;

namespace Pellazo.Blazor.Services.Infrastructure;

[System.Runtime.Versioning.UnsupportedOSPlatform("browser")]
public sealed class WebAppBuilder
{
    #region Public Methods

    public static WebApplication Build<TRootComponent>(ServiceCollectionOptions serviceCollectionOptions,
                                                       WebAppOptions webApplicationOptions,
                                                       string[]? args = null)
    {
        var builder = WebApplication.CreateBuilder(args ?? []);

        #region Service Collection Options

        // Must be set before AddAppInfrastructure, whose identity, storage, Uw and DbContext steps
        // throw when Configuration is null.
        serviceCollectionOptions.Configuration = builder.Configuration;

        #endregion

        builder.Services.AddAppInfrastructure(serviceCollectionOptions);

        // Every service must be registered before this call.
        var app = builder.Build();

        #region Web Application Options

        webApplicationOptions.Configuration = builder.Configuration;

        #endregion

        // Middleware is added to the built app, not to the builder.
        app.UseAppInfrastructure<TRootComponent>(webApplicationOptions);

        return app;
    }

    #endregion
}
