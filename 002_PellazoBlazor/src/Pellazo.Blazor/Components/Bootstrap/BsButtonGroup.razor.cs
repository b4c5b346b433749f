/*
 * Renders a Bootstrap button group as a div with role group, taking the view model's classes, id
 * and aria-label, then adding the caller's attributes and the child content; nothing renders when
 * IsVisible is false.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Diagnostics.CodeAnalysis;
using Pellazo.Blazor.Components.Abstractions;
using Pellazo.Blazor.Models.ViewModels.Bootstrap;

namespace Pellazo.Blazor.Components.Bootstrap;

public class BsButtonGroup : ButtonGroup<BsButtonGroupViewModel> {
	[SuppressMessage("ReSharper", "HeuristicUnreachableCode")]
	[SuppressMessage("ReSharper", "RedundantSuppressNullableWarningExpression")]
	protected override void BuildRenderTree(RenderTreeBuilder __builder) {
		if(!IsVisible) { return; }

		__builder.OpenElement(0, "div");
		__builder.AddAttribute(1, "class", EffectiveViewModel.FullCssClasses);
		__builder.AddAttribute(2, "id", EffectiveViewModel.Id);
		__builder.AddAttribute(3, "role", "group");
		__builder.AddAttribute(4, "aria-label", EffectiveViewModel.Label);
		// Caller attributes come after class, id and aria-label, so a caller attribute with the
		// same name wins.
		__builder.AddMultipleAttributes(5, AdditionalAttributes);
		__builder.AddContent(6, ChildContent);
		__builder.CloseElement();
	}
}
