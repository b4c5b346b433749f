using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Http;
using Pellazo.Blazor.Attributes;

namespace Pellazo.Blazor.Rendering;

/// <summary>
/// Provides methods to determine the render mode for Blazor components based on the current HTTP context.
/// </summary>
public static class BlazorRenderModes
{
    /// <summary>
    /// Determines the appropriate render mode for a page component based on the current HTTP context.
    /// </summary>
    /// <param name="httpContext">The current HTTP context.</param>
    /// <returns>
    /// The render mode to use: <see cref="RenderMode.InteractiveServer"/> if prerendering is enabled,
    /// <see cref="InteractiveServerWithoutPrerendering"/> if prerendering should be disabled,
    /// or <c>null</c> if the context doesn't accept interactive routing.
    /// </returns>
    public static IComponentRenderMode? GetPageRenderMode(HttpContext httpContext)
    {
        // A null render mode leaves the page statically rendered. This happens when the endpoint
        // is excluded from interactive routing.
        if (!httpContext.AcceptsInteractiveRouting())
        {
            return null;
        }

        // The endpoint can be null when no route matched. The null-conditional then yields no
        // attribute, so the page falls back to prerendered interactive server mode.
        Endpoint? endpoint = httpContext.GetEndpoint();
        DisablePrerenderingAttribute? disablePrerendering =
            endpoint?.Metadata.GetMetadata<DisablePrerenderingAttribute>();

        // Only the presence of the attribute matters. Any DisablePrerenderingAttribute on the
        // endpoint switches to the shared non-prerendering mode.
        return disablePrerendering == null
            ? RenderMode.InteractiveServer
            : InteractiveServerWithoutPrerendering;
    }

    /// <summary>
    /// Gets the interactive server render mode with prerendering disabled.
    /// </summary>
    /// <remarks>
    /// Use this render mode for components that should not be prerendered on the server,
    /// which can be useful for components with authentication requirements or those that
    /// perform actions during initialization that shouldn't be repeated.
    /// </remarks>
    public static readonly IComponentRenderMode InteractiveServerWithoutPrerendering =
        new InteractiveServerRenderMode(false);
}
