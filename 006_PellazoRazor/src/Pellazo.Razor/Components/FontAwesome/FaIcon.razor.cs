/*
 * Renders a Font Awesome icon as an empty i element, or nothing when the icon is hidden. Its
 * classes combine the pack and style from UwOptions with the icon Name.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Razor.Components.Abstractions;

namespace Pellazo.Razor.Components.FontAwesome;

public class FaIcon : UwComponent
{
    public string IconPack => UwOptions.FaIconPack;
    public string Style => UwOptions.FaStyle;

    [Parameter, EditorRequired]
    public string Name { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (IsVisible)
        {
            __builder.OpenElement(0, "i");
            // For example, pack classic, style solid and name house give the class string
            // fa-classic fa-solid fa-house.
            __builder.AddAttribute(1, "class", $"fa-{IconPack} fa-{Style} fa-{Name}");
            __builder.CloseElement();
        }
    }
}
