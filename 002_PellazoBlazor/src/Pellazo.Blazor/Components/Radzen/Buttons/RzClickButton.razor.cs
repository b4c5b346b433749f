/*
 * Wraps RzButtonBase as a general-purpose callback button. The caller chooses the icon, text,
 * style, visibility and width, and the Click callback is forwarded. No Path is passed, so
 * RzButtonBase never navigates, and a click only runs the caller's Click. Unmatched attributes are
 * captured here and spread onto RzButtonBase. RzButtonBase captures them again and passes them on
 * to the RadzenButton, so any extra attribute goes through both layers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;
using Pellazo.Blazor.Enumerations.Radzen;
using Radzen;

namespace Pellazo.Blazor.Components.Radzen.Buttons;

public class RzClickButton : ComponentBase
{
    /// <summary>
    /// Defaults to Primary, which differs from RzButtonBase, where an unset ButtonStyle stays at
    /// the enum's default value.
    /// </summary>
    [Parameter] public ButtonStyle ButtonStyle { get; set; } = ButtonStyle.Primary;
    [Parameter] public EventCallback<MouseEventArgs> Click { get; set; }
    /// <summary>
    /// Any attribute this component does not declare ends up here and is forwarded as a whole to
    /// RzButtonBase.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object?> AdditionalAttributes { get; set; }
    [Parameter] public bool RenderStack { get; set; } = true;
    [Parameter] [EditorRequired] public string Icon { get; set; } = string.Empty;
    /// <summary>
    /// Not marked required, unlike in RzButtonBase. An empty string is passed through as is.
    /// </summary>
    [Parameter] public string Text { get; set; } = string.Empty;
    /// <summary>
    /// Forwarded to RzButtonBase, which hands it to the RadzenButton's Visible parameter.
    /// </summary>
    [Parameter] public bool Visible { get; set; } = true;
    [Parameter] public string Width { get; set; } = "10rem";
    [Parameter] public WidthMode WidthMode { get; set; } = WidthMode.Minimum;

    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private IIconSet Icons { get; set; }
    [Inject] private DialogService DialogService { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Pellazo.Blazor.Components.Radzen.Buttons.RzButtonBase>(0);
        // Spread before the explicit parameters, so a captured key such as "Text" is overridden by
        // the declared value below.
        __builder.AddMultipleAttributes(1, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>>(AdditionalAttributes));
        __builder.AddComponentParameter(2, "ButtonStyle", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonStyle>(ButtonStyle));
        // The button type is always Button, whatever the caller passes.
        __builder.AddComponentParameter(3, "ButtonType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonType>(global::Radzen.ButtonType.Button));
        __builder.AddComponentParameter(4, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Icon));
        __builder.AddComponentParameter(5, "RenderStack", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(RenderStack));
        __builder.AddComponentParameter(6, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Text));
        __builder.AddComponentParameter(7, "Visible", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Visible));
        __builder.AddComponentParameter(8, "Width", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Width));
        __builder.AddComponentParameter(9, "WidthMode", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Pellazo.Blazor.Enumerations.Radzen.WidthMode>(WidthMode));
        // The caller's callback is passed on. If none was bound, HasDelegate is false in
        // RzButtonBase and a click does nothing.
        __builder.AddComponentParameter(10, "Click", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, Click)));
        __builder.CloseComponent();
    }
}
