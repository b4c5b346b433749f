/*
 * Renders a Bootstrap badge as a span that takes its classes and id from the effective view model.
 * Optional Font Awesome icons can sit before and after the content, and hidden text after the
 * content is read by screen readers. Nothing renders when the view model reports the badge as not
 * visible.
 */
namespace Pellazo.Blazor.Components.Bootstrap;

using Enumerations.Bootstrap;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Models.ViewModels.Bootstrap;

public class BsBadge : Abstractions.Badge<BsBadgeViewModel>
{
    /// <summary>
    ///     Gets or sets the background color of the badge.
    /// </summary>
    [Parameter]
    public BsBackgroundColor BackgroundColor { get; set; }

    /// <summary>
    ///     Gets or sets the text color of the badge.
    /// </summary>
    [Parameter]
    public BsTextColor TextColor { get; set; }

    /// <summary>
    ///     Gets or sets the text-background color of the badge.
    /// </summary>
    [Parameter]
    public BsTextBackgroundColor TextBackgroundColor { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (!EffectiveViewModel.IsVisible)
        {
            return;
        }
        __builder.OpenElement(0, "span");
        __builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
        __builder.AddAttribute(2, "id", EffectiveViewModel.Id);
        // This is added after class and id, so a class or id in AdditionalAttributes replaces the
        // view model's value, because Blazor keeps the last value for a repeated attribute name.
        __builder.AddMultipleAttributes(3, AdditionalAttributes);
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.StartDecorationIcon))
        {
            // The leading icon gets an end margin, which puts the gap between the icon and the
            // content.
            __builder.AddContent(4, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.StartDecorationIcon, Margins.End));
        }
        __builder.AddContent(5, ChildContent);
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.HiddenText))
        {
            __builder.OpenElement(6, "span");
            // Bootstrap's visually-hidden class hides the text on screen but keeps it available to
            // screen readers.
            __builder.AddAttribute(7, "class", "visually-hidden");
            __builder.AddContent(8, EffectiveViewModel.HiddenText);
            __builder.CloseElement();
        }
        if (!string.IsNullOrWhiteSpace(EffectiveViewModel.EndDecorationIcon))
        {
            __builder.AddContent(9, RenderUtils.BuildFontAwesomeIcon(UwOptions, EffectiveViewModel.EndDecorationIcon, Margins.Start));
        }
        __builder.CloseElement();
    }
}
