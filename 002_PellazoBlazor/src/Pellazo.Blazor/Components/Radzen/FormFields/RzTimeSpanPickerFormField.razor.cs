/*
 * Renders a time-span picker inside the shared form-field shell, with the component itself as the
 * shell's Owner. It forwards its settings, the value binding and the change events to a Radzen
 * TimeSpanPicker of the same TValue. Unlike the text box field, it hands the shell no extra
 * validators, so the shell gets only the picker as content. Min and Max default to the full
 * TimeSpan range and the precision defaults to seconds, so a field left unconfigured sets no bound
 * of its own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;

using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Icons;

using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

public partial class RzTimeSpanPickerFormField<TValue> : RzDateTimeFormFieldBase<TValue>
{
	/// <summary>
	/// Typed as TimeSpan? whatever TValue is, while ValueChanged below uses TValue, so handlers of
	/// the two callbacks receive different types when TValue is not TimeSpan?.
	/// </summary>
	[Parameter]
	public EventCallback<TimeSpan?> Change { get; set; }

	[Parameter]
	public string DaysStep { get; set; }

	[Parameter]
	public TimeSpanUnit FieldPrecision { get; set; } = TimeSpanUnit.Second;

	[Parameter]
	public TimeSpan Max { get; set; } = TimeSpan.MaxValue;

	/// <summary>
	/// TimeSpan.MinValue is negative, so by default negative durations also fall within the allowed
	/// range.
	/// </summary>
	[Parameter]
	public TimeSpan Min { get; set; } = TimeSpan.MinValue;

	/// <summary>
	/// Step values are strings and are forwarded exactly as given, null included, with no parsing
	/// in this component.
	/// </summary>
	[Parameter]
	public string MicrosecondsStep { get; set; }

	[Parameter]
	public string MillisecondsStep { get; set; }

	[Parameter]
	public bool PadTimeValues { get; set; }

	/// <summary>
	/// An optional custom parser from typed text to a TimeSpan?; it is handed to the picker
	/// unchanged, so a null here means this field supplies no parser.
	/// </summary>
	[Parameter]
	public Func<string, TimeSpan?> ParseInput { get; set; }

	[Parameter]
	public string PopupButtonClass { get; set; }

	[Parameter]
	public bool ShowConfirmationButton { get; set; }

	/// <summary>
	/// Defaults to true; apart from Min, Max and FieldPrecision, this is the only parameter here
	/// with a non-default initial value.
	/// </summary>
	[Parameter]
	public bool ShowPopupButton { get; set; } = true;

	[Parameter]
	public string TimeSpanFormat { get; set; }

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
		builder.OpenComponent<RzFormFieldShell>(0);
		builder.AddComponentParameter(1, "Owner", (IRzFormField)this);
		builder.AddAttribute(2, "ChildContent", (RenderFragment)delegate (RenderTreeBuilder __builder2)
		{
			__builder2.OpenComponent<RadzenTimeSpanPicker<TValue>>(3);
			__builder2.AddComponentParameter(4, "AllowClear", AllowClear);
			__builder2.AddComponentParameter(5, "AllowInput", AllowInput);
			__builder2.AddComponentParameter(6, "Attributes", this.Attributes);
			__builder2.AddComponentParameter(7, "Change", EventCallback.Factory.Create<TimeSpan?>(this, Change));
			__builder2.AddComponentParameter(8, "ContextMenu", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ContextMenu));
			__builder2.AddComponentParameter(9, "Culture", Culture);
			__builder2.AddComponentParameter(10, "DaysStep", DaysStep);
			__builder2.AddComponentParameter(11, "Disabled", Disabled);
			__builder2.AddComponentParameter(12, "FieldIdentifier", FieldIdentifier);
			__builder2.AddComponentParameter(13, "FieldPrecision", FieldPrecision);
			__builder2.AddComponentParameter(14, "HoursStep", HoursStep);
			__builder2.AddComponentParameter(15, "Inline", Inline);
			__builder2.AddComponentParameter(16, "InputAttributes", InputAttributes);
			__builder2.AddComponentParameter(17, "InputClass", InputClass);
			__builder2.AddComponentParameter(18, "InputSize", InputSize);
			__builder2.AddComponentParameter(19, "Max", Max);
			__builder2.AddComponentParameter(20, "MicrosecondsStep", MicrosecondsStep);
			__builder2.AddComponentParameter(21, "MillisecondsStep", MillisecondsStep);
			__builder2.AddComponentParameter(22, "Min", Min);
			__builder2.AddComponentParameter(23, "MinutesStep", MinutesStep);
			__builder2.AddComponentParameter(24, "Name", Name);
			__builder2.AddComponentParameter(25, "PadTimeValues", PadTimeValues);
			__builder2.AddComponentParameter(26, "ParseInput", ParseInput);
			__builder2.AddComponentParameter(27, "Placeholder", Placeholder);
			__builder2.AddComponentParameter(28, "PopupButtonClass", PopupButtonClass);
			__builder2.AddComponentParameter(29, "PopupRenderMode", PopupRenderMode);
			__builder2.AddComponentParameter(30, "ReadOnly", ReadOnly);
			__builder2.AddComponentParameter(31, "SecondsStep", SecondsStep);
			__builder2.AddComponentParameter(32, "ShowConfirmationButton", ShowConfirmationButton);
			__builder2.AddComponentParameter(33, "ShowPopupButton", ShowPopupButton);
			__builder2.AddComponentParameter(34, "Style", Style);
			__builder2.AddComponentParameter(35, "TabIndex", TabIndex);
			__builder2.AddComponentParameter(36, "TimeSpanFormat", TimeSpanFormat);
			__builder2.AddComponentParameter(37, "UICulture", UICulture);
			__builder2.AddComponentParameter(38, "Value", Value);
			// Passed along with ValueExpression so the picker reports changes to, and is tied to,
			// the parent's bound field.
			__builder2.AddComponentParameter(39, "ValueChanged", EventCallback.Factory.Create<TValue>(this, ValueChanged));
			__builder2.AddComponentParameter(40, "ValueExpression", ValueExpression);
			__builder2.AddComponentParameter(41, "Visible", Visible);
			__builder2.CloseComponent();
		});
		builder.CloseComponent();
	}
}
