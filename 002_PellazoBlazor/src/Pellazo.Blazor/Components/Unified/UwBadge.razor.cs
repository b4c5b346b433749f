/*
 * Renders a badge through the concrete implementations selected by the flags in the current
 * options. The Bootstrap badge renders when the sources include Bootstrap, and the WebAwesome
 * badge when they include WebAwesome. With both flags set, both badges render, Bootstrap first.
 * With neither set, nothing renders. No visibility check happens at this level.
 */
namespace Pellazo.Blazor.Components.Unified;

using Enumerations.WebAwesome;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Models.ViewModels.Unified;

public class UwBadge : Abstractions.Badge<UwBadgeViewModel>
{
    /// <summary>
    ///     Gets or sets a value indicating the badge's theme variant.
    /// </summary>
    /// <remarks>Used only when the effective component sources include WebAwesome.</remarks>
    [Parameter]
    public WaVariant Variant { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // The flags are tested with HasFlag and not with an else, so both branches can run in the
        // same render.
        if (UwOptions.Sources.HasFlag(Enumerations.Common.ComponentSources.Bootstrap))
        {
            __builder.OpenComponent<Bootstrap.BsBadge>(0);
            __builder.AddComponentParameter(1, "Model", EffectiveViewModel.BsViewModel);
            // The same ChildContent fragment is handed to each implementation, so with both
            // sources enabled the content appears twice.
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(3, ChildContent);
            }
            ));
            __builder.CloseComponent();
        }
        if (UwOptions.Sources.HasFlag(Enumerations.Common.ComponentSources.WebAwesome))
        {
            __builder.OpenComponent<WebAwesome.WaBadge>(4);
            __builder.AddComponentParameter(5, "Model", EffectiveViewModel.WaViewModel);
            __builder.AddAttribute(6, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(7, ChildContent);
            }
            ));
            __builder.CloseComponent();
        }
    }
}
