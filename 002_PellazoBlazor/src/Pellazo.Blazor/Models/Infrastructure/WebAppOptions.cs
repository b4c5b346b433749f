/*
 * Lists which middleware and endpoint features a web app should switch on, along with error routes
 * and optional configuration. Every Include flag starts false. CreateFrom copies a few choices
 * from ServiceCollectionOptions and turns the remaining pipeline features on.
 */
using Pellazo.Blazor.Models.Authentication;

namespace Pellazo.Blazor.Models.Infrastructure;

public sealed record WebAppOptions {
    #region Basic Configuration
    
    public bool IncludeExceptionHandler { get; set; }
    public bool IncludeStatusCodePages { get; set; }
    public bool IncludeHsts { get; set; }
    public bool IncludeRequestLocalization { get; set; }
    public bool IncludeHttpsRedirection { get; set; }
    public bool IncludeStaticFiles { get; set; }
    public bool IncludeCookiePolicy { get; set; }
    public bool IncludeRouting { get; set; }
    
    #endregion
    
    #region Authentication & Authorization
    
    public bool IncludeAuthentication { get; set; }
    public bool IncludeAuthorization { get; set; }
    public bool IncludeAntiforgery { get; set; }
    public bool IncludeOpenIdAuthenticationEndpoints { get; set; }
    
    #endregion
    
    #region Routes
    
    /// <summary>
    /// These routes are public fields rather than properties, and they keep these values unless
    /// they are assigned.
    /// </summary>
    public string ExceptionHandlerRoute = "/Error";
    public string StatusCodePagesRoute = "/not-found";
    
    #endregion
    
    #region Options
    
    public Microsoft.Extensions.Configuration.IConfiguration? Configuration { get; set; }
    /// <summary>
    /// Stays null unless set, including when an instance is made through CreateFrom.
    /// </summary>
    public AuthenticationEndpointRouteBuilderOptions? AuthenticationEndpointRouteBuilderOptions { get; set; }
    
    #endregion

    public WebAppOptions() { }

    /// <summary>
    /// Chains to the parameterless constructor, then keeps the given configuration.
    /// </summary>
    public WebAppOptions(Microsoft.Extensions.Configuration.IConfiguration configuration) : this() 
        => Configuration = configuration;

    /// <summary>
    /// Antiforgery, authentication, authorization, cookie policy and localization follow the
    /// service options, with their names mapped: for example, IncludesAuthentication becomes
    /// IncludeAuthentication and IncludeCookieOptions becomes IncludeCookiePolicy. Exception
    /// handler, HSTS, HTTPS redirection, routing, static files and status code pages are always
    /// true. IncludeOpenIdAuthenticationEndpoints is not set and so stays false.
    /// </summary>
    public static WebAppOptions CreateFrom(ServiceCollectionOptions options) {
        return new WebAppOptions(options.Configuration) {
            IncludeAntiforgery = options.IncludeAntiforgery,
            IncludeAuthentication = options.IncludesAuthentication,
            IncludeAuthorization = options.IncludesAuthorization,
            IncludeCookiePolicy = options.IncludeCookieOptions,
            IncludeExceptionHandler = true,
            IncludeHsts = true,
            IncludeHttpsRedirection = true,
            IncludeRequestLocalization = options.IncludeLocalization,
            IncludeRouting = true,
            IncludeStaticFiles = true,
            IncludeStatusCodePages = true,
        };
    }
}
