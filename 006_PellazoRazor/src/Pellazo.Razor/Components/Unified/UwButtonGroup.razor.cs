/*
 * Renders a button group through whichever components UwOptions.Sources enables: the Bootstrap
 * group, the Web Awesome group, both, or nothing when neither flag is set. Each inner group
 * receives its own part of the unified view model and the same child content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Razor.Components.Abstractions;
using Pellazo.Razor.Components.Bootstrap;
using Pellazo.Razor.Components.WebAwesome;
using Pellazo.Razor.Enumerations.Common;
using Pellazo.Razor.Models.ViewModels.Bootstrap;
using Pellazo.Razor.Models.ViewModels.Unified;
using Pellazo.Razor.Models.ViewModels.WebAwesome;

namespace Pellazo.Razor.Components.Unified;

public class UwButtonGroup : ButtonGroup<UwButtonGroupViewModel>
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // The two checks are independent rather than else-if, so both groups render one after the
        // other when both flags are set.
        if (UwOptions.Sources.HasFlag(ComponentSources.Bootstrap))
        {
            __builder.OpenComponent<BsButtonGroup>(0);
            __builder.AddComponentParameter(1, "Model", EffectiveViewModel.BsViewModel);
            // The child content is wrapped in a new fragment and handed to the inner group as its
            // ChildContent.
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(3, ChildContent)));
            __builder.CloseComponent();
        }
        if (UwOptions.Sources.HasFlag(ComponentSources.WebAwesome))
        {
            __builder.OpenComponent<WaButtonGroup>(4);
            __builder.AddComponentParameter(5, "Model", EffectiveViewModel.WaViewModel);
            __builder.AddAttribute(6, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(7, ChildContent)));
            __builder.CloseComponent();
        }
    }
}
