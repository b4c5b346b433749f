/*
 * Renders a single-line text input inside the shared form-field shell, passing itself as the
 * shell's Owner. It forwards its input settings, value binding and events to a Radzen text box.
 * Length rules are split: the maximum goes to the text box itself, while a minimum becomes a
 * length validator handed to the shell as an extra validator.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Radzen;
using Radzen.Blazor;

using Pellazo.Blazor.Components.Radzen.Abstractions;
using Pellazo.Blazor.Icons;

using Pellazo.Common.Resources;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

public partial class RzTextBoxFormField : RzTextFormFieldBase<string>
{
	[Parameter]
	public EventCallback<string> Change { get; set; }

    [Parameter]
    public long? MaxLength { get; set; }

    [Parameter]
    public int? MinLength { get; set; }

    [Parameter]
    public bool Trim { get; set; }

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
			__builder2.OpenComponent<RadzenTextBox>(3);
			__builder2.AddComponentParameter(4, "Attributes", this.Attributes);
			__builder2.AddComponentParameter(5, "AutoCompleteType", AutoCompleteType);
			__builder2.AddComponentParameter(6, "Change", EventCallback.Factory.Create<string>(this, Change));
			__builder2.AddComponentParameter(7, "ContextMenu", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ContextMenu));
			__builder2.AddComponentParameter(8, "Culture", Culture);
			__builder2.AddComponentParameter(9, "Disabled", Disabled);
			__builder2.AddComponentParameter(10, "FieldIdentifier", FieldIdentifier);
			__builder2.AddComponentParameter(11, "Immediate", Immediate);
			__builder2.AddComponentParameter(12, "InputSize", InputSize);
			// A null maximum is passed through as null, so no cap is set from this field.
			__builder2.AddComponentParameter(13, "MaxLength", MaxLength);
			__builder2.AddComponentParameter(14, "Name", Name);
			__builder2.AddComponentParameter(15, "Placeholder", Placeholder);
			__builder2.AddComponentParameter(16, "ReadOnly", ReadOnly);
			__builder2.AddComponentParameter(17, "Style", Style);
			__builder2.AddComponentParameter(18, "TabIndex", TabIndex);
			__builder2.AddComponentParameter(19, "Trim", Trim);
			__builder2.AddComponentParameter(20, "UICulture", UICulture);
			__builder2.AddComponentParameter(21, "Value", Value);
			__builder2.AddComponentParameter(22, "ValueChanged", EventCallback.Factory.Create<string>(this, ValueChanged));
			__builder2.AddComponentParameter(23, "ValueExpression", ValueExpression);
			__builder2.AddComponentParameter(24, "Visible", Visible);
			__builder2.CloseComponent();
		});
		// This validator fragment is always supplied, but it renders nothing when MinLength is
		// null, so the shell then receives an empty fragment.
		builder.AddAttribute(25, "AdditionalValidators", (RenderFragment)delegate (RenderTreeBuilder __builder2)
		{
			if (MinLength.HasValue)
			{
				__builder2.OpenComponent<RadzenLengthValidator>(26);
				// The validator finds its input by component name, so it checks this box only when
				// Name is set and matches the Name given to the text box above.
				__builder2.AddComponentParameter(27, "Component", Name);
				__builder2.AddComponentParameter(28, "Min", MinLength);
				// For MinLength 3 the validator gets Min 3 and a message built from three parts:
				// the localized minimum-length template, this field's Text label and the number 3.
				__builder2.AddComponentParameter(29, "Text", GetValidatorText(Localization.FieldMinLengthMessage01, Text, MinLength));
				__builder2.CloseComponent();
			}
		});
		builder.CloseComponent();
	}
}
