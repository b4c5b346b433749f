namespace Pellazo.Blazor.Components.FontAwesome;

using Abstractions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

public class FaIcon : UwComponent
{
    /// <summary>
    /// Icon pack that will be used as CSS class
    /// </summary>
    /// <example>See Font Awesome or Bootstrap Icons</example>
    public string IconPack => UwOptions.FaIconPack;

    /// <summary>
    /// Style used as CSS Class
    /// </summary>
    public string Style => UwOptions.FaStyle;

    /// <summary>
    /// Gets or Sets the main icon
    /// </summary>
    [Parameter]
    [EditorRequired]
    public string Name { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (!IsVisible)
        {
            return;
        }
        __builder.OpenElement(0, "i");
        // Pack and style come from the cascaded options, so they cannot be set per icon. With pack
        // "classic", style "solid" and Name "house" the class is "fa-classic fa-solid fa-house". A
        // null part leaves a bare "fa-".
        __builder.AddAttribute(1, "class", "fa-" + IconPack + " fa-" + Style + " fa-" + Name);
        __builder.CloseElement();
    }
}
