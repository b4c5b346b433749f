/*
 * Publishes the given options to every descendant as a cascading value named UwOptions, so a
 * subtree can use its own UI defaults. Only cascading parameters declared with that name receive
 * the value.
 */
namespace Pellazo.Blazor.Components.Common;

using Models.Common;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

public class UwOptionsScope : ComponentBase
{
    /// <summary>
    /// UI defaults for the subtree.
    /// </summary>
    [Parameter, EditorRequired]
    public UwOptions Options { get; set; }

    /// <summary>
    /// Content to be rendered inside the scope.
    /// </summary>
    [Parameter]
    public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<CascadingValue<UwOptions>>(0);
        // Consumers must ask for the value by this exact name. If the name changes, they no longer
        // receive the scope's options.
        __builder.AddComponentParameter(1, "Name", "UwOptions");
        __builder.AddComponentParameter(2, "Value", Options);
        __builder.AddComponentParameter(3, "ChildContent", (RenderFragment)((__builder2) => {
            __builder2.AddContent(4, ChildContent);
        }
        ));
        __builder.CloseComponent();
    }
}
