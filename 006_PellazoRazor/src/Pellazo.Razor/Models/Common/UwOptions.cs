using Pellazo.Razor.Enumerations.Common;

namespace Pellazo.Razor.Models.Common;

/// <summary>
/// Defaults are all component sources and the "thumbprint" pack in the "light" style.
/// </summary>
public sealed class UwOptions
{
    /// <summary>
    /// Gets or sets the sources of the components, determining the library being used.
    /// </summary>
    public ComponentSources Sources { get; set; } = ComponentSources.All;

    /// <summary>
    /// Represents the Font Awesome icon pack to use in the application, allowing for customization and flexibility in icon styles.
    /// </summary>
    public string FaIconPack { get; set; } = "thumbprint";

    /// <summary>
    /// Represents the Font Awesome style to use, allowing for flexibility in icon appearance across the application.
    /// </summary>
    public string FaStyle { get; set; } = "light";

    /// <summary>
    /// Creates a new instance of <see cref="UwOptions"/> with the specified icon pack and style.
    /// </summary>
    /// <param name="sources">The new source definition for components.</param>
    /// <param name="faIconPack">The new icon pack Font Awesome value.</param>
    /// <param name="faStyle">The new style value for Font Awesome.</param>
    /// <returns>A new instance of <see cref="UwOptions"/> with the specified icon pack and style.</returns>
    public UwOptions With(ComponentSources? sources = null, string? faIconPack = null, string? faStyle = null)
    {
        // A null argument keeps the current value, so With cannot clear a setting. This instance
        // is left untouched and a copy is returned; With(faStyle: "solid") keeps Sources and
        // FaIconPack.
        return new UwOptions
        {
            Sources = sources ?? Sources,
            FaIconPack = faIconPack ?? FaIconPack,
            FaStyle = faStyle ?? FaStyle,
        };
    }
}
