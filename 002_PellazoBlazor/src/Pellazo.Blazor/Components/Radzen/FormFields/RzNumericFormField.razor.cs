/*
 * Renders a numeric input of type TValue inside RzFormFieldShell and passes itself as the shell's
 * Owner. The shell reads the label, name, variant, adornments and required flag from this
 * instance. Every remaining setting, inherited or declared here, is passed straight to
 * RadzenNumeric<TValue>. No AdditionalValidators fragment is supplied, so only Helper and Required
 * decide whether the shell shows a helper area. The value is not stored here: Value, ValueChanged
 * and ValueExpression flow through, so edits go directly to the caller's binding.
 */
using Radzen;
using Radzen.Blazor;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Blazor.Components.Radzen.Abstractions;

namespace Pellazo.Blazor.Components.Radzen.FormFields
{
	public partial class RzNumericFormField<TValue>: RzTextFormFieldBase<TValue>, IHasInputAttributes
	{
		// Properties ****
		[Parameter]
		public EventCallback<TValue> Change { get; set; }

		/// <summary>
		/// Turns the typed text into a TValue. It is forwarded unchanged, and null passes no
		/// converter.
		/// </summary>
		[Parameter]
		public Func<string, TValue>? ConvertValue { get; set; }

		[Parameter]
		public string? Format { get; set; }

		/// <summary>
		/// Attributes for the inner input element. They are kept separate from Attributes, which is
		/// forwarded on its own.
		/// </summary>
		[Parameter]
		public IReadOnlyDictionary<string, object>? InputAttributes { get; set; }

		/// <summary>
		/// Upper and lower limits as decimal whatever TValue is. Null passes no limit.
		/// </summary>
		[Parameter]
		public decimal? Max { get; set; }

		[Parameter]
		public long? MaxLength { get; set; }

		[Parameter]
		public decimal? Min { get; set; }

		/// <summary>
		/// Defaults to true, so the up/down buttons are passed as enabled unless the caller sets
		/// this to false.
		/// </summary>
		[Parameter]
		public bool ShowUpDown { get; set; } = true;

		/// <summary>
		/// Kept as a string and passed unparsed.
		/// </summary>
		[Parameter]
		public string? Step { get; set; }

		[Parameter]
		public TextAlign TextAlign { get; set; }

		// Inject ****
		[Inject]
		NavigationManager? NavigationManager { get; set; }

		[Inject]
		Pellazo.Blazor.Icons.IIconSet? Icons { get; set; }

		[Inject]
		DialogService? DialogService { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
			__builder.OpenComponent<RzFormFieldShell>(0);
			// The shell takes this instance as its IRzFormField, so any property it reads (Name,
			// Text, Required, icons) must be set on this component, not on the shell.
			__builder.AddComponentParameter(1, "Owner", this);
			__builder.AddAttribute(
			2,
			"ChildContent",
			new RenderFragment(__builder2 =>
			{
				__builder2.OpenComponent<RadzenNumeric<TValue>>(3);
				__builder2.AddComponentParameter(4, "Attributes", this.Attributes);
				__builder2.AddComponentParameter(5, "AutoCompleteType", this.AutoCompleteType);
				// Change is separate from ValueChanged; both are forwarded, so a caller can bind
				// the value and also handle changes.
				__builder2.AddComponentParameter(6, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TValue>(this, this.Change));
				__builder2.AddComponentParameter(7, "ContextMenu", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MouseEventArgs>(this, this.ContextMenu));
				__builder2.AddComponentParameter(8, "ConvertValue", this.ConvertValue);
				__builder2.AddComponentParameter(9, "Culture", this.Culture);
				__builder2.AddComponentParameter(10, "Disabled", this.Disabled);
				// Passing the same FieldIdentifier lets the inner input report validation state
				// against the field this wrapper represents.
				__builder2.AddComponentParameter(11, "FieldIdentifier", this.FieldIdentifier);
				__builder2.AddComponentParameter(12, "Format", this.Format);
				__builder2.AddComponentParameter(13, "Immediate", this.Immediate);
				__builder2.AddComponentParameter(14, "InputAttributes", this.InputAttributes);
				__builder2.AddComponentParameter(15, "InputSize", this.InputSize);
				__builder2.AddComponentParameter(16, "Max", this.Max);
				__builder2.AddComponentParameter(17, "MaxLength", this.MaxLength);
				__builder2.AddComponentParameter(18, "Min", this.Min);
				// This Name is also the one the shell's required validator targets. Renaming only
				// one side would detach the validator.
				__builder2.AddComponentParameter(19, "Name", this.Name);
				__builder2.AddComponentParameter(20, "Placeholder", this.Placeholder);
				__builder2.AddComponentParameter(21, "ReadOnly", this.ReadOnly);
				__builder2.AddComponentParameter(22, "ShowUpDown", this.ShowUpDown);
				__builder2.AddComponentParameter(23, "Step", this.Step);
				__builder2.AddComponentParameter(24, "Style", this.Style);
				__builder2.AddComponentParameter(25, "TabIndex", this.TabIndex);
				__builder2.AddComponentParameter(26, "TextAlign", this.TextAlign);
				__builder2.AddComponentParameter(27, "UICulture", this.UICulture);
				// Value, ValueChanged and ValueExpression together carry two-way binding.
				// ValueExpression lets an enclosing EditForm tie the value to its model property.
				__builder2.AddComponentParameter(28, "Value", this.Value);
				__builder2.AddComponentParameter(29, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TValue>(this, this.ValueChanged));
				__builder2.AddComponentParameter(30, "ValueExpression", this.ValueExpression);
				__builder2.AddComponentParameter(31, "Visible", this.Visible);
				__builder2.CloseComponent();
			})
			);
			__builder.CloseComponent();
		}
	}
}
