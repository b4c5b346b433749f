namespace Pellazo.Blazor.Models.Radzen.Settings;

/// <summary>
/// Defaults of the stacks, used where a stack does not set its own gap.
/// </summary>
public sealed class RzStackSettings
{
    /// <summary>
    /// Gets or sets the gap between the items of a horizontal stack.
    /// </summary>
    public string HorizontalGap { get; set; } = "1rem";

    /// <summary>
    /// Gets or sets the gap between the items of a vertical stack.
    /// </summary>
    public string VerticalGap { get; set; } = "1rem";
}
