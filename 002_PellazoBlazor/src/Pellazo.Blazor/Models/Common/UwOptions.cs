/*
 * Holds which ComponentSources to use and the fa icon pack and style strings, with defaults of
 * All, "thumbprint" and "light".
 */
using Pellazo.Blazor.Enumerations.Common;

namespace Pellazo.Blazor.Models.Common;

public sealed class UwOptions {
    /// <summary>
    /// Returns a new instance in which each null argument keeps this instance's value, so
    /// With(faStyle: "solid") copies Sources and FaIconPack and leaves this object unchanged.
    /// </summary>
    public UwOptions With(ComponentSources? sources = null, string? faIconPack = null, string? faStyle = null) =>
        new() {
            Sources = sources ?? Sources,
            FaIconPack = faIconPack ?? FaIconPack,
            FaStyle = faStyle ?? FaStyle
        };

    public ComponentSources Sources { get; set; } = ComponentSources.All;
    
    public string FaIconPack { get; set; } = "thumbprint";
    
    public string FaStyle { get; set; } = "light";
}
