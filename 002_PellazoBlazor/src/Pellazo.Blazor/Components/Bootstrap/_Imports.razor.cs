/*
 * Declares only an empty Execute method alongside the namespace imports.
 */
using Radzen;
using Pellazo.Blazor.Icons;

namespace Pellazo.Blazor.Components.Bootstrap;

public class _Imports {
	protected void Execute() {
	}
}
