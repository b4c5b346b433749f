/*
 * Save button component that renders an RzButtonBase as a form submit button. It passes the save
 * icon from the injected icon set and the localized save command text, and forwards its own busy
 * state, stack layout, width, width mode and click callback. Parameters set on RzSaveButton
 * therefore reach the inner button on each render, while icon, text and button type cannot be
 * overridden by callers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Components.Radzen.Buttons
{
    public class RzSaveButton : ComponentBase
    {
        /// <summary>
        /// The sequence numbers 0 to 8 identify each parameter frame for Blazor's render-tree
        /// diffing, so they must stay fixed and unique within this method.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<RzButtonBase>(0);
            // A submit button type makes a click inside a form also submit that form, in addition
            // to invoking Click.
            __builder.AddComponentParameter(1, "ButtonType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.ButtonType>(global::Radzen.ButtonType.Submit));
            __builder.AddComponentParameter(2, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(this.Icons.Save));
            __builder.AddComponentParameter(3, "IsBusy", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(IsBusy));
            __builder.AddComponentParameter(4, "RenderStack", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(RenderStack));
            __builder.AddComponentParameter(5, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Localization.SaveCommand));
            __builder.AddComponentParameter(6, "Width", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Width));
            __builder.AddComponentParameter(7, "WidthMode", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Pellazo.Blazor.Enumerations.Radzen.WidthMode>(WidthMode));
            // The caller's click callback is wrapped with this component as receiver and handed to
            // the inner button.
            __builder.AddComponentParameter(8, "Click", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>((object)this, Click)));
            __builder.CloseComponent();
        }

        [Inject]
        private NavigationManager NavigationManager { get; set; } = default!;

        [Parameter]
        public EventCallback<MouseEventArgs> Click { get; set; }

        /// <summary>
        /// Supplies the Save icon name through dependency injection, so an icon set must be
        /// registered for the component to render.
        /// </summary>
        [Inject]
        private IIconSet Icons { get; set; } = default!;

        [Parameter]
        public bool IsBusy { get; set; }

        [Inject]
        private DialogService DialogService { get; set; } = default!;

        [Parameter]
        public bool RenderStack { get; set; } = true;

        /// <summary>
        /// Default width is 10rem, applied according to WidthMode, which defaults to Minimum.
        /// </summary>
        [Parameter]
        public string Width { get; set; } = "10rem";

        [Parameter]
        public WidthMode WidthMode { get; set; } = WidthMode.Minimum;
    }
}
