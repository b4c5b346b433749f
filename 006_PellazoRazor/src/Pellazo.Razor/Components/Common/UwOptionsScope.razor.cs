/*
 * Makes Options available to descendants as a cascading value named UwOptions. The scope renders
 * no markup of its own, only the child content inside the cascade.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Razor.Models.Common;

namespace Pellazo.Razor.Components.Common;

public class UwOptionsScope : ComponentBase
{
    [Parameter, EditorRequired]
    public UwOptions? Options { get; set; }

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<CascadingValue<UwOptions>>(0);
        // A named cascade reaches only parameters that ask for the name UwOptions; parameters
        // matched by type alone do not receive it.
        __builder.AddComponentParameter(1, "Name", "UwOptions");
        __builder.AddComponentParameter(2, "Value", Options);
        __builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(4, ChildContent)));
        __builder.CloseComponent();
    }
}
