namespace Pellazo.Blazor.Components.Unified;

using Enumerations.WebAwesome;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Models.ViewModels.Unified;

public class UwButton : Abstractions.Button<UwButtonViewModel>
{
    /// <summary>
    ///     Gets or sets a value indicating how the control looks.
    /// </summary>
    /// <remarks>Used only when the effective component sources include WebAwesome.</remarks>
    [Parameter]
    public WaAppearance Appearance { get; set; }

    /// <summary>
    ///     Gets or sets a value indicating the button's theme variant.
    /// </summary>
    /// <remarks>Used only when the effective component sources include WebAwesome.</remarks>
    [Parameter]
    public WaVariant Variant { get; set; } = WaVariant.Neutral;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // With both source flags set, both buttons render and both forward clicks to the same
        // OnClick.
        if (UwOptions.Sources.HasFlag(Enumerations.Common.ComponentSources.Bootstrap))
        {
            __builder.OpenComponent<Bootstrap.BsButton>(0);
            __builder.AddComponentParameter(1, "Model", EffectiveViewModel.BsViewModel);
            // Creating the callback with this component as receiver re-renders this component
            // after the handler runs, not only the inner button.
            __builder.AddComponentParameter(2, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, OnClick));
            __builder.AddAttribute(3, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(4, ChildContent);
            }
            ));
            __builder.CloseComponent();
        }
        if (UwOptions.Sources.HasFlag(Enumerations.Common.ComponentSources.WebAwesome))
        {
            __builder.OpenComponent<WebAwesome.WaButton>(5);
            __builder.AddComponentParameter(6, "Model", EffectiveViewModel.WaViewModel);
            __builder.AddComponentParameter(7, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, OnClick));
            __builder.AddAttribute(8, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.AddContent(9, ChildContent);
            }
            ));
            __builder.CloseComponent();
        }
    }
}
