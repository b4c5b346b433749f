/*
 * Renders a string password input inside RzFormFieldShell, passing itself as Owner so the shell
 * can draw the label, adornments and required validator. An AdditionalValidators fragment is
 * always handed to the shell, which can add a minimum-length validator. Because that fragment is
 * never null, the shell always builds a helper area for this field, even when the fragment renders
 * nothing.
 */
using Radzen;
using Radzen.Blazor;
using System.Buffers;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Pellazo.Common.Resources;
using Pellazo.Blazor.Components.Radzen.Abstractions;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Pellazo.Blazor.Components.Radzen.FormFields
{
	public partial class RzPasswordFormField: RzTextFormFieldBase<string>
	{
		// Parameters ****

		[Parameter]
		public EventCallback<string> Change { get; set; }

		// Inject ****
		[Inject]
		NavigationManager? NavigationManager { get; set; }

		[Inject]
		Pellazo.Blazor.Icons.IIconSet? Icons { get; set; }

		[Inject]
		DialogService? DialogService { get; set; }

		/// <summary>
		/// Null turns the length check off. A value such as 8 attaches a length validator with Min
		/// 8 to this field.
		/// </summary>
		[Parameter]
		public int? MinLength { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
			// The shell is given this instance as Owner, so it reads Name, Text and Required from
			// the same properties forwarded below.
			__builder.OpenComponent<RzFormFieldShell>(0);
			__builder.AddComponentParameter(1, "Owner", this);
			__builder.AddAttribute(
			2,
			"ChildContent",
			new RenderFragment(__builder2 =>
			{
				__builder2.OpenComponent<RadzenPassword>(3);
				__builder2.AddComponentParameter(4, "Attributes", this.Attributes);
				__builder2.AddComponentParameter(5, "AutoCompleteType", this.AutoCompleteType);
				__builder2.AddComponentParameter(6, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, this.Change));
				__builder2.AddComponentParameter(7, "ContextMenu", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MouseEventArgs>(this, this.ContextMenu));
				__builder2.AddComponentParameter(8, "Culture", this.Culture);
				__builder2.AddComponentParameter(9, "Disabled", this.Disabled);
				__builder2.AddComponentParameter(10, "FieldIdentifier", this.FieldIdentifier);
				__builder2.AddComponentParameter(11, "Immediate", this.Immediate);
				__builder2.AddComponentParameter(12, "InputSize", this.InputSize);
				// Must match the Component name used by both the required validator and the length
				// validator, since the validators locate the input by it.
				__builder2.AddComponentParameter(13, "Name", this.Name);
				__builder2.AddComponentParameter(14, "Placeholder", this.Placeholder);
				__builder2.AddComponentParameter(15, "ReadOnly", this.ReadOnly);
				__builder2.AddComponentParameter(16, "Style", this.Style);
				__builder2.AddComponentParameter(17, "TabIndex", this.TabIndex);
				__builder2.AddComponentParameter(18, "UICulture", this.UICulture);
				// The value is only passed through. ValueChanged and ValueExpression carry the
				// caller's binding.
				__builder2.AddComponentParameter(19, "Value", this.Value);
				__builder2.AddComponentParameter(20, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, this.ValueChanged));
				__builder2.AddComponentParameter(21, "ValueExpression", this.ValueExpression);
				__builder2.AddComponentParameter(22, "Visible", this.Visible);
				__builder2.CloseComponent();
			})
			);
			// Supplied on every render, whether or not MinLength is set.
			__builder.AddAttribute(
			23,
			"AdditionalValidators",
			new RenderFragment(__builder2 =>
			{
				// Skips the validator when MinLength is null, so a field with no minimum renders
				// no length check.
				if (this.MinLength != null)
				{
					__builder2.OpenComponent<RadzenLengthValidator>(24);
					__builder2.AddComponentParameter(25, "Component", this.Name);
					__builder2.AddComponentParameter(26, "Min", this.MinLength);
					// The message is built by the inherited GetValidatorText from a localized
					// template, the field's label Text and the minimum. For example, Text
					// "Password" with MinLength 8 passes both into the template.
					__builder2.AddComponentParameter(27, "Text", GetValidatorText(Localization.FieldMinLengthMessage01, this.Text, this.MinLength));
					__builder2.CloseComponent();
				}
			})
			);
			__builder.CloseComponent();
		}
	}
}
