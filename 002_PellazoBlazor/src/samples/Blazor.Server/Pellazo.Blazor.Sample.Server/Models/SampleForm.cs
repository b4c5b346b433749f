using Pellazo.Blazor.Enumerations.Radzen;

namespace Pellazo.Blazor.Sample.Server.Models;

/// <summary>
/// The values edited on the form fields page.
/// </summary>
public sealed class SampleForm
{
    /// <summary>
    /// A required name.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// A number.
    /// </summary>
    public int Quantity { get; set; } = 1;

    /// <summary>
    /// A date.
    /// </summary>
    public DateTime? DueOn { get; set; }

    /// <summary>
    /// A value of an enumeration, picked from a drop-down.
    /// </summary>
    public CardStyle Style { get; set; } = CardStyle.Info;

    /// <summary>
    /// A switch.
    /// </summary>
    public bool IsUrgent { get; set; }

    /// <summary>
    /// A longer text.
    /// </summary>
    public string? Notes { get; set; }
}
