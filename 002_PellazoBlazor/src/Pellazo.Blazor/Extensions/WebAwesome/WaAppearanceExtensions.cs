/*
 * True only for Outlined and FilledOutlined, the appearances that include an outline.
 */
using Pellazo.Blazor.Enumerations.WebAwesome;

namespace Pellazo.Blazor.Extensions.WebAwesome;

public static class WaAppearanceExtensions
{
    public static bool IsOutlined(this WaAppearance appearance) =>
        appearance is WaAppearance.Outlined or WaAppearance.FilledOutlined;
}
