namespace Pellazo.Desktop.WinUi.Models;

/// <summary>
/// Represents a font-based icon definition using a Unicode glyph and optional font family.
/// </summary>
/// <remarks>
/// This type encapsulates the minimal information required to render a font icon.
/// It is intentionally immutable and framework-agnostic.
/// </remarks>
/// <param name="Glyph">
/// Unicode glyph character (e.g. "\uE700").
/// </param>
/// <param name="FontFamily">
/// Optional font family override. If <c>null</c>, the default icon font
/// (e.g. Segoe MDL2 Assets) is expected to be applied by the renderer.
/// </param>
public sealed record FontIconDefinition(
    string Glyph,
    string? FontFamily = null
);
