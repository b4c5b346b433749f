/*
 * Renders one breadcrumb entry through the Bootstrap implementation, the WebAwesome implementation
 * or both, depending on the source flags in the current options. Each implementation gets its
 * matching view model.
 */
namespace Pellazo.Blazor.Components.Unified;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Models.ViewModels.Unified;

public class UwBreadcrumbItem : Abstractions.BreadcrumbItem<UwBreadcrumbItemViewModel>
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (UwOptions.Sources.HasFlag(Enumerations.Common.ComponentSources.Bootstrap))
        {
            __builder.OpenComponent<Bootstrap.BsBreadcrumbItem>(0);
            __builder.AddComponentParameter(1, "Model", EffectiveViewModel.BsViewModel);
            // The same ChildContent is passed to each implementation, so with both sources enabled
            // the entry's content renders twice.
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(3, ChildContent);
            }
            ));
            __builder.CloseComponent();
        }
        // This is independent of the Bootstrap test: if neither flag is set, the component renders
        // nothing.
        if (UwOptions.Sources.HasFlag(Enumerations.Common.ComponentSources.WebAwesome))
        {
            __builder.OpenComponent<WebAwesome.WaBreadcrumbItem>(4);
            __builder.AddComponentParameter(5, "Model", EffectiveViewModel.WaViewModel);
            __builder.AddAttribute(6, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(7, ChildContent);
            }
            ));
            __builder.CloseComponent();
        }
    }
}
