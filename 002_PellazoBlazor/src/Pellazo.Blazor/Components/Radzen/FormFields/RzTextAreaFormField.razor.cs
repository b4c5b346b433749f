/*
 * Renders a RadzenTextArea inside an RzFormFieldShell, which receives this component as its
 * IRzFormField owner. Size, length, read-only and layout parameters are forwarded together with
 * the value binding inherited from RzFormFieldBase<string>. A second fragment, passed to the shell
 * as AdditionalValidators, adds a RadzenLengthValidator only when MinLength is set. MaxLength goes
 * to the text area itself, while the minimum is enforced only through that validator.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Localization;
using Microsoft.Identity.Web;
using Radzen;
using Radzen.Blazor;
using System.Collections.Concurrent;
using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Icons;
using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

/// <summary>
/// A form field wrapper for RadzenTextArea with <see cref="IRzFormField"/>
/// integration. Provides multi-line text input within a managed form field
/// context.
/// </summary>
public class RzTextAreaFormField : RzFormFieldBase<string>, IHasInputSize
{
	[Parameter]
	public EventCallback<string> Change { get; set; }

	/// <summary>
	/// Default width of 20 columns; together with Rows' default of 2 it sets the initial text area
	/// size, both passed through unchanged.
	/// </summary>
	[Parameter]
	public int Cols { get; set; } = 20;

	[Parameter]
	public bool Immediate { get; set; }

	/// <summary>
	/// Satisfies IHasInputSize; defaults to Medium and is forwarded to the text area.
	/// </summary>
	[Parameter]
	public InputSize InputSize { get; set; } = InputSize.Medium;

	/// <summary>
	/// Forwarded to the text area unchanged, with no check against MinLength.
	/// </summary>
	[Parameter]
	public long? MaxLength { get; set; }

	/// <summary>
	/// Never sent to the text area. It only decides whether the length validator below is rendered
	/// and which minimum it checks.
	/// </summary>
	[Parameter]
	public int? MinLength { get; set; }

	[Parameter]
	public bool ReadOnly { get; set; }

	[Parameter]
	public int Rows { get; set; } = 2;

	[Inject]
	private NavigationManager NavigationManager { get; set; } = default!;

	[Inject]
	private IIconSet Icons { get; set; } = default!;

	[Inject]
	private DialogService DialogService { get; set; } = default!;

	/// <inheritdoc/>
	protected override void BuildRenderTree(RenderTreeBuilder __builder) {
		// The shell receives two fragments, ChildContent with the text area and
		// AdditionalValidators with the optional length check.
		__builder.OpenComponent<RzFormFieldShell>(0);
		__builder.AddComponentParameter(1, "Owner", RuntimeHelpers.TypeCheck<IRzFormField>(this));
		__builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
			__builder2.OpenComponent<global::Radzen.Blazor.RadzenTextArea>(3);
			__builder2.AddComponentParameter(4, "Attributes", RuntimeHelpers.TypeCheck(Attributes));
			__builder2.AddComponentParameter(5, "Change", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<string>(this, Change)));
			__builder2.AddComponentParameter(6, "Cols", RuntimeHelpers.TypeCheck(Cols));
			__builder2.AddComponentParameter(7, "ContextMenu", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ContextMenu)));
			__builder2.AddComponentParameter(8, "Culture", RuntimeHelpers.TypeCheck(Culture));
			__builder2.AddComponentParameter(9, "Disabled", RuntimeHelpers.TypeCheck(Disabled));
			__builder2.AddComponentParameter(10, "FieldIdentifier", RuntimeHelpers.TypeCheck(FieldIdentifier));
			__builder2.AddComponentParameter(11, "Immediate", RuntimeHelpers.TypeCheck(Immediate));
			__builder2.AddComponentParameter(12, "InputSize", RuntimeHelpers.TypeCheck(InputSize));
			__builder2.AddComponentParameter(13, "MaxLength", RuntimeHelpers.TypeCheck(MaxLength));
			__builder2.AddComponentParameter(14, "Name", RuntimeHelpers.TypeCheck(Name));
			__builder2.AddComponentParameter(15, "Placeholder", RuntimeHelpers.TypeCheck(Placeholder));
			__builder2.AddComponentParameter(16, "ReadOnly", RuntimeHelpers.TypeCheck(ReadOnly));
			__builder2.AddComponentParameter(17, "Rows", RuntimeHelpers.TypeCheck(Rows));
			__builder2.AddComponentParameter(18, "Style", RuntimeHelpers.TypeCheck(Style));
			__builder2.AddComponentParameter(19, "TabIndex", RuntimeHelpers.TypeCheck(TabIndex));
			__builder2.AddComponentParameter(20, "UICulture", RuntimeHelpers.TypeCheck(UICulture));
			__builder2.AddComponentParameter(21, "Value", RuntimeHelpers.TypeCheck(Value));
			__builder2.AddComponentParameter(22, "ValueChanged", RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<string>(this, ValueChanged)));
			__builder2.AddComponentParameter(23, "ValueExpression", RuntimeHelpers.TypeCheck(ValueExpression));
			__builder2.AddComponentParameter(24, "Visible", RuntimeHelpers.TypeCheck(Visible));
			__builder2.CloseComponent();
		}));
		// This fragment is always passed, but renders nothing when MinLength is null, which leaves
		// the shell an empty validator slot.
		__builder.AddAttribute(25, "AdditionalValidators", (RenderFragment)((__builder2) => {
			if (MinLength.HasValue) {
				__builder2.OpenComponent<RadzenLengthValidator>(26);
				// The validator finds its target by Name, so it applies only to the text area
				// rendered with that same Name. With MinLength = 5, a value shorter than 5
				// characters fails.
				__builder2.AddComponentParameter(27, "Component", Name);
				__builder2.AddComponentParameter(28, "Min", MinLength);
				// The message comes from the inherited GetValidatorText, built from a localized
				// template, the field's Text and the minimum length.
				__builder2.AddComponentParameter(29, "Text", GetValidatorText(Localization.FieldMinLengthMessage01, Text, MinLength));
				__builder2.CloseComponent();
			}
		}));
		__builder.CloseComponent();
	}
}
