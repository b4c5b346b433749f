/*
 * Renders one RadzenLink for an edit action, using the icon set's edit-item icon, the localized
 * edit-command text and the caller's Path.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;
using DialogService = Radzen.DialogService;
using RadzenLink = Radzen.Blazor.RadzenLink;

namespace Pellazo.Blazor.Components.Radzen.Links;

public class RzEditLink : ComponentBase {
	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IIconSet Icons { get; set; } = null!;
	[Inject] private DialogService DialogService { get; set; } = null!;

	/// <summary>
	/// EditorRequired only raises a design-time warning when the parameter is omitted; the value
	/// starts as null! and is passed to RadzenLink as given.
	/// </summary>
	[Parameter] [EditorRequired] public string Path { get; set; } = null!;

	[SuppressMessage("ReSharper", "HeuristicUnreachableCode")]
	[SuppressMessage("ReSharper", "RedundantSuppressNullableWarningExpression")]
	protected override void BuildRenderTree(RenderTreeBuilder __builder) {
		__builder.OpenComponent<RadzenLink>(0);
		__builder.AddComponentParameter(1, "Icon", Icons.EditItem);
		__builder.AddComponentParameter(2, "Path", Path);
		__builder.AddComponentParameter(3, "Text", Localization.EditCommand);
		__builder.CloseComponent();
	}
}
