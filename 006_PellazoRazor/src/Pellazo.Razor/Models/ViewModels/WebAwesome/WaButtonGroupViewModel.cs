using Pellazo.Razor.Models.ViewModels.Common;

namespace Pellazo.Razor.Models.ViewModels.WebAwesome;

/// <summary>
/// A view model for a button group component.
/// </summary>
public sealed class WaButtonGroupViewModel : ButtonGroupViewModel
{
}
