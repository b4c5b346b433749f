using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.CookiePolicy;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Pellazo.Blazor.Models.Authentication;
using Pellazo.Blazor.Models.Infrastructure;

namespace Pellazo.Blazor.Services.Infrastructure;

/// <summary>
/// Adds middleware and endpoints to a built application. The order of the steps below is the
/// pipeline order.
/// </summary>
internal static class WebApplicationExtensions
{
    #region Methods

    /// <summary>
    /// Configures the application's core infrastructure, including error handling, localization, authentication, and
    /// endpoint routing, according to the provided options.
    /// </summary>
    /// <remarks>Call this method after building the application and before running it to ensure all required
    /// infrastructure services are properly initialized. The method configures middleware for exception handling,
    /// HTTPS, static files, cookie policy, localization, routing, authentication, authorization, and Razor components,
    /// as specified by the options.</remarks>
    /// <typeparam name="TRootComponent">The root Blazor component type to be mapped for interactive server-side rendering.</typeparam>
    /// <param name="app">The <see cref="WebApplication"/> instance configured by the caller and to which middleware will be added.</param>
    /// <param name="options">The options that determine which infrastructure features are included and how they are configured.</param>
    /// <returns>The same <see cref="WebApplication"/> instance, allowing for method chaining.</returns>
    public static WebApplication UseAppInfrastructure<TRootComponent>(this WebApplication app, WebAppOptions options)
    {
        // Configure the HTTP request pipeline.
        if (!app.Environment.IsDevelopment())
        {
            #region Exception Handler and HSTS (https://learn.microsoft.com/en-us/aspnet/core/security/enforcing-ssl?view=aspnetcore-9.0&tabs=visual-studio%2Clinux-sles)
            // Outside Development only. The second argument runs the error route in a new service
            // scope.
            if (options.IncludeExceptionHandler)
            {
                app.UseExceptionHandler(options.ExceptionHandlerRoute, true);
            }

            if (options.IncludeHsts)
            {
                // Browsers remember HSTS for the host, so it is kept out of Development.
                app.UseHsts();
            }

            #endregion
        }

        #region Status Code Pages

        if (options.IncludeStatusCodePages)
        {
            // Re-executes the status code route in a new scope with no query format. The original
            // status code is kept.
            app.UseStatusCodePagesWithReExecute(options.StatusCodePagesRoute, null, true);
        }

        #endregion

        #region Request Localization

        if (options.IncludeRequestLocalization)
        {
            // Read from DI, so cultures set during service setup apply. Without them, the defaults
            // are used.
            var requestLocalizationOptions = app.Services.GetRequiredService<IOptions<RequestLocalizationOptions>>().Value;

            app.UseRequestLocalization(requestLocalizationOptions);
        }

        #endregion

        #region Https Redirection

        if (options.IncludeHttpsRedirection)
        {
            app.UseHttpsRedirection();
        }

        #endregion

        #region Static Files

        if (options.IncludeStaticFiles)
        {
            app.UseStaticFiles();
        }

        #endregion

        #region Cookie Policy

        if (options.IncludeCookiePolicy)
        {
            // Placed before authentication so the authentication cookie passes through the cookie
            // policy.
            app.UseCookiePolicy();
        }

        #endregion

        #region Routing

        if (options.IncludeRouting)
        {
            // The order is routing, authentication, authorization, then antiforgery. Authorization
            // needs the endpoint chosen by routing, and antiforgery must follow authentication and
            // authorization.
            app.UseRouting();
        }

        #endregion

        #region Authentication and Authorization

        if (options.IncludeAuthentication)
        {
            app.UseAuthentication();
        }

        if (options.IncludeAuthorization)
        {
            app.UseAuthorization();
        }

        #endregion

        #region Antiforgery

        if (options.IncludeAntiforgery)
        {
            app.UseAntiforgery();
        }

        #endregion

        #region Components

        // Mapped whatever the flags say, after all middleware.
        app.MapRazorComponents<TRootComponent>()
           .AddInteractiveServerRenderMode();

        #endregion

        #region Authentication Endpoints

        if (options.IncludeOpenIdAuthenticationEndpoints)
        {
            // Null endpoint options fall back to defaults, the same defaults the OpenID Connect
            // redirect handler uses for its Validate route.
            app.MapOpenIdConnectAuthenticationEndpoints(options.AuthenticationEndpointRouteBuilderOptions ?? new AuthenticationEndpointRouteBuilderOptions());
        }

        #endregion

        return app;
    }
    #endregion
}
