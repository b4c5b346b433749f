/*
 * Draws one Radzen button, optionally wrapped in a horizontal RzStack, and serves as the shared
 * renderer that the other buttons in this folder configure. BuildRenderTree picks the wrapper from
 * RenderStack and emits the same Button fragment either way. Every click goes through OnClickCore,
 * which first awaits the caller's Click callback and then navigates to Path if Path is not blank,
 * so one button can do both. Width and WidthMode are combined into the button's inline Style
 * through ToCssStyle.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Pellazo.Blazor.Extensions.Radzen;
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;
using Pellazo.Blazor.Enumerations.Radzen;
using Radzen;

namespace Pellazo.Blazor.Components.Radzen.Buttons;

public class RzButtonBase : ComponentBase
{
    /// <summary>
    /// True places the button inside a horizontal RzStack. False adds it straight into the parent's
    /// markup.
    /// </summary>
    [Parameter] public bool RenderStack { get; set; } = true;
    [Parameter] [EditorRequired] public string Icon { get; set; } = string.Empty;
    [Parameter] [EditorRequired] public string Text { get; set; } = string.Empty;
    [Parameter] public ButtonStyle ButtonStyle { get; set; }
    [Parameter] public ButtonType ButtonType { get; set; } = ButtonType.Button;
    /// <summary>
    /// Optional navigation target. When it is blank, nothing happens after the Click callback.
    /// </summary>
    [Parameter] public string? Path { get; set; }
    [Parameter] public bool IsBusy { get; set; }
    [Parameter] public Variant Variant { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> Click { get; set; }
    /// <summary>
    /// Collects any attribute the caller passes that matches no declared parameter, and spreads it
    /// onto the inner RadzenButton.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)] public IReadOnlyDictionary<string, object?> AdditionalAttributes { get; set; }
    [Parameter] public bool Visible { get; set; } = true;
    /// <summary>
    /// Combined with WidthMode through ToCssStyle to build the Style parameter of the RadzenButton.
    /// </summary>
    [Parameter] public string Width { get; set; } = "10rem";
    [Parameter] public WidthMode WidthMode { get; set; } = WidthMode.Minimum;

    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private IIconSet Icons { get; set; }
    [Inject] private DialogService DialogService { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // Both branches add the same Button fragment, so the button's behaviour is the same with
        // or without the stack.
        if (RenderStack)
        {
            __builder.OpenComponent<Pellazo.Blazor.Components.Radzen.Stacks.RzStack>(0);
            __builder.AddComponentParameter(1, "Orientation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.Orientation>(global::Radzen.Orientation.Horizontal));
            // The button goes in as the stack's ChildContent fragment, so RzStack decides where it
            // is placed.
            __builder.AddAttribute(2, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2) =>
            {
                __builder2.AddContent(3, Button);
            }));
            __builder.CloseComponent();
        }
        else
        {
            __builder.AddContent(4, Button);
        }
    }

    /// <summary>
    /// Written as a property, so every read builds a new fragment that uses the parameter values
    /// current at render time.
    /// </summary>
    RenderFragment Button => __builder2 =>
    {
        __builder2.OpenComponent<global::Radzen.Blazor.RadzenButton>(5);
        // Captured attributes are added first. Blazor lets later attributes on the same component
        // override earlier ones, so the explicit parameters below win over any captured attribute
        // with the same name.
        __builder2.AddMultipleAttributes(6, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>>(AdditionalAttributes));
        __builder2.AddComponentParameter(7, "ButtonStyle", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonStyle>(ButtonStyle));
        __builder2.AddComponentParameter(8, "ButtonType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonType>(ButtonType));
        __builder2.AddComponentParameter(9, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Icon));
        __builder2.AddComponentParameter(10, "IsBusy", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(IsBusy));
        __builder2.AddComponentParameter(11, "Style", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(WidthMode.ToCssStyle(Width)));
        __builder2.AddComponentParameter(12, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Text));
        __builder2.AddComponentParameter(13, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.Variant>(Variant));
        __builder2.AddComponentParameter(14, "Visible", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Visible));
        // Clicks are bound to OnClickCore, not to Click directly, so that navigation to Path can
        // run after the caller's callback.
        __builder2.AddComponentParameter(15, "Click", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, OnClickCore)));
        __builder2.CloseComponent();
        __builder2.AddMarkupContent(16, "\r\n");
    };

    /// <summary>
    /// Runs in a fixed order: the callback is awaited before navigation. If Click throws, the
    /// exception propagates and NavigateTo is never reached. Example: with Click set and Path
    /// "/items/new", the handler finishes first, then the browser moves to "/items/new".
    /// </summary>
    private async Task OnClickCore(MouseEventArgs e)
    {
        // HasDelegate is false when the caller bound no Click, so a navigation-only button skips
        // straight to the Path check.
        if (Click.HasDelegate)
        {
            await Click.InvokeAsync(e);
        }

        // Whitespace counts as blank here, so a Path of " " does not trigger navigation.
        if (!string.IsNullOrWhiteSpace(Path))
        {
            NavigationManager.NavigateTo(Path);
        }
    }
}
