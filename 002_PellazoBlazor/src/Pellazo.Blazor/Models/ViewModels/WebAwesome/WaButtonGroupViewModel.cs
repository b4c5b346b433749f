using Pellazo.Blazor.Models.ViewModels.Common;

namespace Pellazo.Blazor.Models.ViewModels.WebAwesome;

/// <summary>
/// Represents the view model for a Web Awesome button group component.
/// This class extends the base <see cref="ButtonGroupViewModel"/> for rendering a collection of buttons.
/// </summary>
public sealed class WaButtonGroupViewModel : ButtonGroupViewModel
{
}
