/*
 * Renders a navigation button whose icon and text the caller supplies. RzButtonBase receives
 * button type Button, the caller's Icon, Text and Path, and the layout settings RenderStack, Width
 * and WidthMode. No Click callback is passed, so a click only navigates to Path, and only when
 * Path is not blank. Unlike the edit and add buttons, neither the icon nor the text comes from the
 * icon set or localization.
 */
using Microsoft.AspNetCore.Components;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;
using Pellazo.Blazor.Enumerations.Radzen;
using Radzen;

namespace Pellazo.Blazor.Components.Radzen.Buttons;

public class RzLinkButton : ComponentBase
{
    /// <summary>
    /// Route opened on click. RzButtonBase ignores it when it is null, empty or whitespace.
    /// </summary>
    [Parameter] [EditorRequired] public string Path { get; set; }
    /// <summary>
    /// Nullable and optional. The value is passed to RzButtonBase as given, including null.
    /// </summary>
    [Parameter] public string? Icon { get; set; }
    /// <summary>
    /// Shown on the button as given, with no localization applied in this component.
    /// </summary>
    [Parameter] [EditorRequired] public string Text { get; set; }
    [Parameter] public bool RenderStack { get; set; } = true;
    [Parameter] public string Width { get; set; } = "10rem";
    [Parameter] public WidthMode WidthMode { get; set; } = WidthMode.Minimum;

    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private IIconSet Icons { get; set; }
    [Inject] private DialogService DialogService { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Pellazo.Blazor.Components.Radzen.Buttons.RzButtonBase>(0);
        __builder.AddComponentParameter(1, "ButtonType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonType>(global::Radzen.ButtonType.Button));
        // The caller's Icon is forwarded, not an entry from IIconSet.
        __builder.AddComponentParameter(2, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Icon));
        __builder.AddComponentParameter(3, "Path", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Path));
        __builder.AddComponentParameter(4, "RenderStack", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(RenderStack));
        __builder.AddComponentParameter(5, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Text));
        __builder.AddComponentParameter(6, "Width", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Width));
        __builder.AddComponentParameter(7, "WidthMode", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Pellazo.Blazor.Enumerations.Radzen.WidthMode>(WidthMode));
        __builder.CloseComponent();
    }
}
