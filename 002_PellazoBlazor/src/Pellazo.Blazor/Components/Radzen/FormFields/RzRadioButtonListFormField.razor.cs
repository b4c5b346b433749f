/*
 * Renders a RadzenRadioButtonList<TValue> inside RzFormFieldShell, which takes this instance as
 * Owner for its label, adornments and required validator. Item data and item property names come
 * from the choice base class. Layout settings and VisibleProperty are passed through to the list
 * unchanged. No AdditionalValidators fragment is supplied, so only Helper and Required decide
 * whether a helper area appears. Selection flows through Value, ValueChanged and ValueExpression
 * to the caller's binding.
 */
using Radzen;
using Radzen.Blazor;
using System.Buffers;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Pellazo.Blazor.Components.Radzen.Abstractions;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Pellazo.Blazor.Components.Radzen.FormFields
{
	public partial class RzRadioButtonListFormField<TValue>: RzChoiceFormFieldBase<TValue>
	{
		// Properties ****
		[Parameter]
		public EventCallback<TValue> Change { get; set; }

		/// <summary>
		/// Names a member of each data item and is forwarded like TextProperty, ValueProperty and
		/// DisabledProperty. Null passes no such member.
		/// </summary>
		[Parameter]
		public string? VisibleProperty { get; set; }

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
			// Passing this as Owner ties the shell's required validator to the Name forwarded to
			// the radio list below.
			__builder.AddComponentParameter(1, "Owner", this);
			__builder.AddAttribute(
			2,
			"ChildContent",
			new RenderFragment(__builder2 =>
			{
				__builder2.OpenComponent<RadzenRadioButtonList<TValue>>(3);
				// AlignItems, Gap, JustifyContent, Orientation and Wrap only control layout. They
				// are forwarded from the base unchanged.
				__builder2.AddComponentParameter(4, "AlignItems", this.AlignItems);
				__builder2.AddComponentParameter(5, "Attributes", this.Attributes);
				__builder2.AddComponentParameter(6, "Change", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TValue>(this, this.Change));
				__builder2.AddComponentParameter(7, "ContextMenu", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<MouseEventArgs>(this, this.ContextMenu));
				__builder2.AddComponentParameter(8, "Culture", this.Culture);
				// Both Data and Items are passed. How the list combines them is left to
				// RadzenRadioButtonList.
				__builder2.AddComponentParameter(9, "Data", this.Data);
				__builder2.AddComponentParameter(10, "Disabled", this.Disabled);
				__builder2.AddComponentParameter(11, "DisabledProperty", this.DisabledProperty);
				// The shared FieldIdentifier makes validation messages for the list apply to the
				// field this wrapper represents.
				__builder2.AddComponentParameter(12, "FieldIdentifier", this.FieldIdentifier);
				__builder2.AddComponentParameter(13, "Gap", this.Gap);
				__builder2.AddComponentParameter(14, "Items", this.Items);
				__builder2.AddComponentParameter(15, "JustifyContent", this.JustifyContent);
				__builder2.AddComponentParameter(16, "Name", this.Name);
				__builder2.AddComponentParameter(17, "Orientation", this.Orientation);
				__builder2.AddComponentParameter(18, "Placeholder", this.Placeholder);
				__builder2.AddComponentParameter(19, "Style", this.Style);
				__builder2.AddComponentParameter(20, "TabIndex", this.TabIndex);
				__builder2.AddComponentParameter(21, "TextProperty", this.TextProperty);
				__builder2.AddComponentParameter(22, "UICulture", this.UICulture);
				// The selected value is not held here. A click reaches the caller through
				// ValueChanged, and Change also fires when set.
				__builder2.AddComponentParameter(23, "Value", this.Value);
				__builder2.AddComponentParameter(24, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TValue>(this, this.ValueChanged));
				__builder2.AddComponentParameter(25, "ValueExpression", this.ValueExpression);
				__builder2.AddComponentParameter(26, "ValueProperty", this.ValueProperty);
				__builder2.AddComponentParameter(27, "Visible", this.Visible);
				__builder2.AddComponentParameter(28, "VisibleProperty", this.VisibleProperty);
				__builder2.AddComponentParameter(29, "Wrap", this.Wrap);
				__builder2.CloseComponent();
			})
			);
			__builder.CloseComponent();
		}
	}
}
