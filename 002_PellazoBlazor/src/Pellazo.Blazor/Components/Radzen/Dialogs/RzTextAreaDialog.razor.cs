/*
 * Shows a modal text-editing prompt: a vertical stack holds an optional header, a text area field
 * bound two-way to Value, and a right-aligned row with OK and Cancel buttons. Each edit flows back
 * into Value through the field's ValueChanged callback. The confirm handler then closes the dialog
 * through DialogService with the latest text, and the cancel handler closes it with null. The code
 * that opened the dialog through DialogService receives that result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;

using Pellazo.Blazor.Components.Radzen.FormFields;
using Pellazo.Blazor.Components.Radzen.Stacks;
using Pellazo.Blazor.Icons;

using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Components.Radzen.Dialogs;

public partial class RzTextAreaDialog : ComponentBase
{
	#region Parameters

	[Parameter]
	public string HeaderText { get; set; }

	[Parameter]
	[EditorRequired]
	public string Name { get; set; }

	[Parameter]
	[EditorRequired]
	public string Label { get; set; }

	[Parameter]
	public int? MinLength { get; set; }

	[Parameter]
	public int? MaxLength { get; set; }

	[Parameter]
	public string Value { get; set; }

	#endregion

	/// <summary>
	/// If Value started as null and the user never typed, confirming also returns null, so the
	/// caller cannot tell that case from a cancel. A box the user emptied returns an empty string
	/// instead.
	/// </summary>
	private void OnConfirmClick()
	{
		DialogService.Close(Value);
	}

	private void OnCancelClick()
	{
		DialogService.Close(null);
	}

	#region Injections
	[Inject]
	private NavigationManager NavigationManager { get; set; }

	[Inject]
	private IIconSet Icons { get; set; }

	[Inject]
	private DialogService DialogService { get; set; }

	#endregion

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<RzStack>(0);
		builder.AddComponentParameter(1, "Orientation", Orientation.Vertical);
		builder.AddAttribute(2, "ChildContent", (RenderFragment)delegate (RenderTreeBuilder __builder2)
		{
			// Header text that is only whitespace counts as absent, so no empty text line is
			// rendered.
			if (!string.IsNullOrWhiteSpace(HeaderText))
			{
				__builder2.OpenComponent<RadzenText>(3);
				__builder2.AddComponentParameter(4, "Text", HeaderText);
				__builder2.CloseComponent();
			}
			__builder2.OpenComponent<RzTextAreaFormField>(5);
			__builder2.AddComponentParameter(6, "Text", Label);
			__builder2.AddComponentParameter(7, "MinLength", MinLength);
			// The int? limit is converted to long? for the field, and a null stays null, so no
			// maximum is passed.
			__builder2.AddComponentParameter(8, "MaxLength", (long?)MaxLength);
			__builder2.AddComponentParameter(9, "Name", Name);
			__builder2.AddComponentParameter(10, "Value", Value);
			// Writes each edit back into Value; without this, OK would return the text the dialog
			// was opened with rather than what the user typed.
			__builder2.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, (string __value) => Value = __value, Value)));
			// Points the field at the Value property so its validation can identify which field it
			// belongs to.
			__builder2.AddComponentParameter(12, "ValueExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Value));
			__builder2.CloseComponent();
			__builder2.AddMarkupContent(13, "\r\n\r\n\t");
			__builder2.OpenComponent<RzStack>(14);
			__builder2.AddComponentParameter(15, "JustifyContent", JustifyContent.End);
			__builder2.AddComponentParameter(16, "Orientation", Orientation.Horizontal);
			__builder2.AddComponentParameter(17, "class", "rz-border-top rz-mt-4 rz-pt-2");
			__builder2.AddAttribute(18, "ChildContent", (RenderFragment)delegate (RenderTreeBuilder __builder3)
			{
				__builder3.OpenComponent<RadzenButton>(19);
				__builder3.AddComponentParameter(20, "ButtonStyle", ButtonStyle.Success);
				__builder3.AddComponentParameter(21, "Icon", Icons.Confirm);
				__builder3.AddComponentParameter(22, "Text", Localization.OkCommand);
				__builder3.AddComponentParameter(23, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnConfirmClick));
				__builder3.CloseComponent();
				__builder3.AddMarkupContent(24, "\r\n\t\t");
				__builder3.OpenComponent<RadzenButton>(25);
				__builder3.AddComponentParameter(26, "ButtonStyle", ButtonStyle.Warning);
				__builder3.AddComponentParameter(27, "Icon", Icons.Cancel);
				__builder3.AddComponentParameter(28, "Text", Localization.CancelCommand);
				__builder3.AddComponentParameter(29, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancelClick));
				__builder3.CloseComponent();
			});
			__builder2.CloseComponent();
		});
		builder.CloseComponent();
	}
}
