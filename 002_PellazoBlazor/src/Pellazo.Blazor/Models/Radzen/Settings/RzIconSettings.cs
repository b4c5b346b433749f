namespace Pellazo.Blazor.Models.Radzen.Settings;

/// <summary>
/// Settings of the icon set the Radzen components use.
/// </summary>
public sealed class RzIconSettings
{
    /// <summary>
    /// Gets or sets the assembly-qualified name of the <c>IIconSet</c> implementation.
    /// </summary>
    public string ImplementingType { get; set; } = "Pellazo.Blazor.Icons.MaterialSymbols, Pellazo.Blazor";
}
