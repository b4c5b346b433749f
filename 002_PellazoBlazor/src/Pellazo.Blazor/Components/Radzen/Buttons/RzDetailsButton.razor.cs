/*
 * Renders a compact "view details" button through RzButtonBase, with Primary style, the Outlined
 * variant, the details icon and the localized view-details text. RenderStack is fixed to false, so
 * the button is never wrapped in a stack. Width is passed as an empty string instead of
 * RzButtonBase's "10rem" default. Only Click can be set by the caller. No Path is passed, so a
 * click never navigates.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;
using Radzen;

namespace Pellazo.Blazor.Components.Radzen.Buttons;

public class RzDetailsButton : ComponentBase
{
    /// <summary>
    /// The only setting the caller controls. RzButtonBase invokes it on click when it is bound.
    /// </summary>
    [Parameter] public EventCallback<MouseEventArgs> Click { get; set; }

    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private IIconSet Icons { get; set; }
    [Inject] private DialogService DialogService { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Pellazo.Blazor.Components.Radzen.Buttons.RzButtonBase>(0);
        __builder.AddComponentParameter(1, "ButtonStyle", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonStyle>(global::Radzen.ButtonStyle.Primary));
        __builder.AddComponentParameter(2, "ButtonType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonType>(global::Radzen.ButtonType.Button));
        __builder.AddComponentParameter(3, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Icons.Details));
        // Fixed to false, so the button is added straight into the parent's markup without the
        // horizontal RzStack.
        __builder.AddComponentParameter(4, "RenderStack", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
        __builder.AddComponentParameter(5, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Pellazo.Common.Resources.Localization.ViewDetailsCommand));
        // The Outlined variant is fixed here. The other buttons in this folder leave Variant at
        // RzButtonBase's default.
        __builder.AddComponentParameter(6, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.Variant>(global::Radzen.Variant.Outlined));
        // Replaces RzButtonBase's "10rem" default with an empty width. WidthMode is not passed, so
        // RzButtonBase's Minimum default goes to ToCssStyle along with the empty string.
        __builder.AddComponentParameter(7, "Width", (object)"");
        __builder.AddComponentParameter(8, "Click", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, Click)));
        __builder.CloseComponent();
    }
}
