/*
 * Declares three injected services and an empty Execute method; nothing here reads the services or
 * renders any output.
 */
using Microsoft.AspNetCore.Components;
using Radzen;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Radzen;

public class _Imports {
	[Inject] private NavigationManager NavigationManager { get; set; } = null!;
	[Inject] private IIconSet Icons { get; set; } = null!;
	[Inject] private DialogService DialogService { get; set; } = null!;

	protected void Execute() {
	}
}
