/*
 * Wraps an input component in a RadzenFormField and fills the frame's label, variant,
 * floating-label setting, start and end adornments and helper area from the Owner field. Start and
 * end content come from Owner's explicit fragments, or from its icon names when no fragment is
 * given. The helper area merges caller help text, a required validator and any extra validators
 * into one fragment. Owner must be set before the first render, because every value is read from
 * it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Blazor.Components.Radzen.Abstractions;

namespace Pellazo.Blazor.Components.Radzen.FormFields
{
	public partial class RzFormFieldShell : ComponentBase
	{
		// Parameters ****

		[Parameter, EditorRequired]
		public IRzFormField? Owner { get; set; }

		/// <summary>
		/// The input itself; it is placed inside the RadzenFormField as its ChildContent.
		/// </summary>
		[Parameter, EditorRequired]
		public RenderFragment? ChildContent { get; set; }

		[Parameter]
		public RenderFragment? Helper { get; set; }

		/// <summary>
		/// Validator markup that the owning field supplies; it renders after the required validator
		/// in the helper area.
		/// </summary>
		[Parameter]
		public RenderFragment? AdditionalValidators { get; set; }

		// Inject ****
		[Inject]
		NavigationManager? NavigationManager { get; set; }

		[Inject]
		Pellazo.Blazor.Icons.IIconSet? Icons { get; set; }

		[Inject]
		DialogService? DialogService { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
			// Owner is dereferenced with no null check, so rendering with no Owner throws. An
			// explicit Start fragment wins over StartIcon, and the icon fragment is built only
			// when Start is null.
			RenderFragment? startContent = Owner!.Start;
			if (startContent == null && Owner.StartIcon != null)
			{
				startContent = __builder2 =>
				{
					__builder2.OpenComponent<RadzenIcon>(0);
					__builder2.AddComponentParameter(1, "Icon", Owner.StartIcon);
					__builder2.CloseComponent();
				};
			}
			// Same rule for the end slot: an explicit End fragment is used as given, and EndIcon
			// is used only when End is null.
			RenderFragment? endContent = Owner.End;
			if (endContent == null && Owner.EndIcon != null)
			{
				endContent = __builder2 =>
				{
					__builder2.OpenComponent<RadzenIcon>(2);
					__builder2.AddComponentParameter(3, "Icon", Owner.EndIcon);
					__builder2.CloseComponent();
				};
			}
			RenderFragment? helper = null;
			// The helper stays null unless at least one source exists. For example, Required false
			// with Helper and AdditionalValidators both null gives no helper at all. An
			// AdditionalValidators fragment that renders nothing still causes a helper to be
			// built.
			if (Helper != null || Owner.Required || AdditionalValidators != null)
			{
				helper = __builder2 =>
				{
					__builder2.AddMarkupContent(4, "\r\n\t\t\t");
					__builder2.AddContent(5, Helper);
					if (Owner.Required)
					{
						__builder2.OpenComponent<RadzenRequiredValidator>(6);
						// The validator finds its input by Owner.Name, which is the same Name each
						// wrapping field passes to its inner Radzen input.
						__builder2.AddComponentParameter(7, "Component", Owner.Name);
						__builder2.AddComponentParameter(8, "Text", Owner.GetRequiredValidatorText());
						__builder2.CloseComponent();
					}
					__builder2.AddContent(9, AdditionalValidators);
					__builder2.AddMarkupContent(10, "\r\n\t\t");
				};
			}
			// Sequence numbers are fixed literals so that Blazor's diff can match frames between
			// renders. They must not be computed or reused within one builder.
			__builder.OpenComponent<RadzenFormField>(11);
			__builder.AddComponentParameter(12, "AllowFloatingLabel", Owner.EffectiveAllowFloatingLabel);
			__builder.AddComponentParameter(13, "ChildContent", this.ChildContent);
			__builder.AddComponentParameter(14, "Component", Owner.Name);
			__builder.AddComponentParameter(15, "End", endContent);
			__builder.AddComponentParameter(16, "Helper", helper);
			__builder.AddComponentParameter(17, "Start", startContent);
			__builder.AddComponentParameter(18, "Text", Owner.Text);
			__builder.AddComponentParameter(19, "Variant", Owner.EffectiveVariant);
			__builder.CloseComponent();
		}
	}
}
